/*
 * Abstract color entry exposing a number, an RGB value, its byte channels and a Document.
 */
namespace ObleTia.WelnoRex
{
    public abstract class ColorItem
    {
        protected ColorItem()
        {
        }

        /// <summary>
        /// A const, so its value 0 is copied into calling code at compile time and changing it
        /// requires rebuilding callers.
        /// </summary>
        public const int LayerColorNumber = 0;

        public abstract int Number { get; }

        public abstract bool IsSystemColor { get; }

        public abstract bool IsLayerColor { get; }

        public abstract Document Document { get; }

        public abstract int RGB { get; set; }

        public abstract byte R { get; }

        public abstract byte G { get; }

        public abstract byte B { get; }
    }
}
