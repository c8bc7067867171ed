/*
 * Extends the DockPanel Suite's DockState and DockAreas. Predicates sort a state into auto-hide,
 * pinned-dock, float, document or not-to-be-saved groups. IsDockStateValid checks a state against
 * a set of allowed area flags. ReverseAutoHideState swaps a side between its pinned and auto-hide
 * forms.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 为 DockState提供扩展
    /// </summary>
    public static class DockStateHelper
    {
        #region 判断 DockState 以什么形式显示

        /// <summary>
        /// 是否以 In AutoHide-Panel 的方式显示
        /// </summary>
        public static bool IsAutoHide(this DockState dockState)
        {
            // Only the four side auto-hide states count; the pinned sides and Float, Document and
            // Hidden return false.
            switch (dockState)
            {
                case DockState.DockLeftAutoHide:
                case DockState.DockRightAutoHide:
                case DockState.DockTopAutoHide:
                case DockState.DockBottomAutoHide:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 是否以 Bottom、Left、Top、Right 的方式显示
        /// </summary>
        public static bool IsDock(this DockState dockState)
        {
            // Only the pinned sides count, so a side's auto-hide variant returns false here even
            // though it belongs to the same side.
            switch (dockState)
            {
                case DockState.DockTop:
                case DockState.DockBottom:
                case DockState.DockLeft:
                case DockState.DockRight:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 是否以 浮动窗体 的方式显示
        /// </summary>
        public static bool IsFloat(this DockState dockState)
        {
            if (dockState == DockState.Float)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否以 文档 的方式显示
        /// </summary>
        public static bool IsDocument(this DockState dockState)
        {
            if (dockState == DockState.Document)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 包含在浮动窗体和停靠的形式
        /// </summary>
        public static bool IsAnyWhere(this DockAreas dockAreas)
        {
            // This is an equality test, not a flag test. It is true only when exactly these six
            // flags are set. For example, Float | Document returns false.
            if (dockAreas == (DockAreas.Float | DockAreas.DockTop | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockBottom | DockAreas.Document))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 不需要进行保存时
        /// </summary>
        /// <param name="dockState"></param>
        /// <returns></returns>
        public static bool IsShouldNotSave(this DockState dockState)
        {
            // Float, Hidden and Unknown are reported as not to be saved. Pinned, auto-hide and
            // Document states return false.
            switch (dockState)
            {
                case DockState.Float:
                case DockState.Hidden:
                case DockState.Unknown:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// 判断指定的 DockAreas 是否可用来显示 dockState
        /// </summary>
        /// <param name="dockState"></param>
        /// <param name="dockableAreas"></param>
        /// <returns></returns>
        public static bool IsDockStateValid(DockState dockState, DockAreas dockableAreas)
        {
            // Each check rejects a state only when its area flag is absent. States outside every
            // check, such as Hidden and Unknown, reach the final true.
            if ((dockableAreas & DockAreas.Float) == 0 && (dockState == DockState.Float))
            {
                return false;
            }
            if ((dockableAreas & DockAreas.Document) == 0 && (dockState == DockState.Document))
            {
                return false;
            }
            if ((dockableAreas & DockAreas.DockTop) == 0)
            {
                if ((dockState == DockState.DockTop) || (dockState == DockState.DockTopAutoHide))
                {
                    return false;
                }
            }
            if ((dockableAreas & DockAreas.DockBottom) == 0)
            {
                if ((dockState == DockState.DockBottom) || (dockState == DockState.DockBottomAutoHide))
                {
                    return false;
                }
            }
            if ((dockableAreas & DockAreas.DockLeft) == 0)
            {
                // A side's flag covers both its pinned and auto-hide states. With dockableAreas =
                // DockRight | Float, both DockLeft and DockLeftAutoHide return false.
                if ((dockState == DockState.DockLeft) || (dockState == DockState.DockLeftAutoHide))
                {
                    return false;
                }
            }
            if ((dockableAreas & DockAreas.DockRight) == 0)
            {
                if ((dockState == DockState.DockRight) || (dockState == DockState.DockRightAutoHide))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 逆转 AutoHide 状态
        /// </summary>
        /// <param name="dockState"></param>
        /// <returns></returns>
        public static DockState ReverseAutoHideState(this DockState dockState)
        {
            // Pinned sides map to their auto-hide state and back, so applying this twice returns
            // the input.
            if (dockState == DockState.DockTop) return DockState.DockTopAutoHide;
            if (dockState == DockState.DockBottom) return DockState.DockBottomAutoHide;
            if (dockState == DockState.DockLeft) return DockState.DockLeftAutoHide;
            if (dockState == DockState.DockRight) return DockState.DockRightAutoHide;

            if (dockState == DockState.DockTopAutoHide) return DockState.DockTop;
            if (dockState == DockState.DockBottomAutoHide) return DockState.DockBottom;
            if (dockState == DockState.DockLeftAutoHide) return DockState.DockLeft;
            if (dockState == DockState.DockRightAutoHide) return DockState.DockRight;

            // Float, Document, Hidden and Unknown come back unchanged.
            return dockState;
        }
    }
}
