/*
 * Abstract list-item type that only exposes, read-only, the component it represents.
 */
namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 部品リスト表示内の各部品のユーザーインターフェースを提供します。
    /// </summary>
    public abstract class DrawComponentListItem
    {
        /// <summary>
        /// 部品を取得します。
        /// </summary>
        public abstract MasterDrawComponent MasterDrawComponent
        {
            // Get-only, so callers cannot swap the item's component through this type.
            get;
        }
    }
}
