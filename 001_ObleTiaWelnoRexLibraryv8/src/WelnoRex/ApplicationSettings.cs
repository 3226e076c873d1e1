/*
 * Defines the contract for application-wide options covering display colors, snapping, selection,
 * nudging, file saving and templates. Every member is abstract, so a concrete subclass provides
 * the storage and any checking or persistence. The base class keeps no state of its own. Colors
 * and sizes are plain int values, and only some options use enums, doubles or strings.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Command;
    using ObleTia.WelnoRex.UI;

    public abstract class ApplicationSettings
    {
        /// <summary>
        /// Protected, so only derived classes can call it; an abstract class cannot be created
        /// directly in any case.
        /// </summary>
        protected ApplicationSettings()
        {
        }

        /// <summary>
        /// Each color here is a bare int, and this type defines no channel layout, so the
        /// implementing class decides how the value is encoded.
        /// </summary>
        public abstract int PaperColor { get; set; }

        public abstract int PaperBackColor1 { get; set; }

        public abstract int PaperBackColor2 { get; set; }

        public abstract int PartBackColor { get; set; }

        public abstract int EditingMasterDrawComponentBackColor { get; set; }

        public abstract int SelectedShapeColor { get; set; }
        public abstract int ThumbnailBackColor { get; set; }

        /// <summary>
        /// Several properties share the name of their type, such as this one and GridSnapMode; C#
        /// decides from context whether a use means the type or the member.
        /// </summary>
        public abstract VisualStyle VisualStyle { get; set; }

        public abstract bool AntiAliased { get; set; }

        public abstract bool ShowLayoutRegion { get; set; }

        public abstract int GreekTextSize { get; set; }

        public abstract int CursorColor { get; set; }

        public abstract int SnapBoxSize { get; set; }

        public abstract bool ShowSnapBox { get; set; }

        /// <summary>
        /// Snap switches and their modes, counts and angles are independent members, so nothing in
        /// this type stops a mode being set while its switch is off.
        /// </summary>
        public abstract bool EnableShapeSnap { get; set; }

        public abstract ShapeSnapTypes ShapeSnapTypes { get; set; }

        public abstract int DivisionSnapCount { get; set; }

        public abstract bool SnapToVisibleOnlyShape { get; set; }

        public abstract bool EnableAngularSnap { get; set; }

        public abstract AngularSnapMode AngularSnapMode { get; set; }

        public abstract double AngularSnapAngle { get; set; }

        public abstract GridSnapMode GridSnapMode { get; set; }

        public abstract bool ShowSnapMarker { get; set; }

        public abstract int SnapMarkerColor { get; set; }

        public abstract int SnapMarkerSize { get; set; }

        public abstract bool ShowSnapTooltip { get; set; }

        public abstract SelectionTypes SelectionType { get; set; }

        public abstract WindowSelectionMode WindowSelectionMode { get; set; }

        public abstract bool SelectInsideOfWindow { get; set; }

        public abstract bool SelectVisibleOnlyShape { get; set; }

        public abstract bool EnableNudge { get; set; }

        public abstract NudgeMode NudgeMode { get; set; }

        public abstract double NudgeSteps { get; set; }

        public abstract PointParameterCoordinates PointParameterCoordinates { get; set; }

        public abstract bool SaveCommandParameter { get; set; }

        public abstract bool SaveImeMode { get; set; }

        /// <summary>
        /// Get-only, so the collection instance cannot be swapped through this type, unlike almost
        /// every other option here.
        /// </summary>
        public abstract ObleTia.WelnoRex.Command.VariableCollection Variables { get; }

        public abstract bool SavePreview { get; set; }

        public abstract bool CreateBackup { get; set; }

        public abstract bool AutoRecover { get; set; }

        public abstract int AutoRecoverInterval { get; set; }

        public abstract bool AutoSaveTemplate { get; set; }

        public abstract string TemplateLocation { get; set; }

        public abstract bool ShowSnapLine { get; set; }

        public abstract int SnapLineColor { get; set; }

        public abstract bool DoNotSnapToDimensionProjectionLine { get; set; }

        public abstract bool EnableGroupSelection { get; set; }

        public abstract bool EnableCyclingSelection { get; set; }

        public abstract int TrackerHandleSize { get; set; }

        public abstract bool VisibleOnlyShapeGrayMode { get; set; }

        public abstract int VisibleOnlyShapeGrayValue { get; set; }
    }
}
