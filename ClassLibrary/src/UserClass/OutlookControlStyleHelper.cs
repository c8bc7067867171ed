/*
 * Applies one fixed custom colour palette to the two OutlookControls panel types through extension
 * methods, so a panel is restyled with a single call. Each method switches the control to the
 * Custom scheme and then overwrites entries of its CustomColors in place, keeping no state between
 * calls. Both share the border, caption-start and selected-caption colours; text and icons use
 * SystemColors.ControlText.
 */
using OutlookControls;
using System.Drawing;

namespace ClassLibrary.UserClass
{
    public static class OutlookControlStyleHelper
    {
        /// <summary>
        /// A null panel throws NullReferenceException at the first property access, since nothing
        /// checks for it; calling twice just rewrites the same values.
        /// </summary>
        public static void SetOutlookExpandablePanelStyle(this OutlookExpandablePanel expandablePanel)
        {
            expandablePanel.ColorScheme = ColorScheme.Custom;
            expandablePanel.CustomColors.BorderColor = Color.FromArgb(101, 147, 207);
            expandablePanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            expandablePanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            // The caption gradient runs Begin, Middle, End, and each Middle channel lies between
            // the other two, e.g. red 227, 199, 173.
            expandablePanel.CustomColors.CaptionGradientBegin = Color.FromArgb(227, 239, 255);
            expandablePanel.CustomColors.CaptionGradientEnd = Color.FromArgb(173, 209, 255);
            expandablePanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(199, 224, 255);
            expandablePanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(255, 255, 222);
            expandablePanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(255, 203, 136);
            expandablePanel.CustomColors.CaptionText = SystemColors.ControlText;
            expandablePanel.CustomColors.CollapsedCaptionText = SystemColors.ControlText;
            expandablePanel.CustomColors.ContentGradientBegin = Color.FromArgb(158, 190, 245);
            expandablePanel.CustomColors.ContentGradientEnd = Color.FromArgb(196, 218, 250);
            expandablePanel.CustomColors.InnerBorderColor = Color.Transparent;
        }
        /// <summary>
        /// Same null behaviour as above; this variant also sets checked, pressed and flat caption
        /// gradients and a selected-caption text colour.
        /// </summary>
        public static void SetOutlookPanelStyle(this OutlookPanel outlookPanel)
        {
            outlookPanel.ColorScheme = ColorScheme.Custom;
            // BackColor alone is read from Globalspace.SystemColor at call time, so later changes
            // to that value reach only panels styled afterwards.
            outlookPanel.CustomColors.BackColor = Globalspace.SystemColor;
            outlookPanel.CustomColors.BorderColor = Color.FromArgb(101, 147, 207);
            outlookPanel.CustomColors.CaptionCheckedGradientBegin = Color.FromArgb(255, 223, 154);
            outlookPanel.CustomColors.CaptionCheckedGradientEnd = Color.FromArgb(255, 166, 76);
            outlookPanel.CustomColors.CaptionCheckedGradientMiddle = Color.FromArgb(255, 195, 116);
            outlookPanel.CustomColors.CaptionCloseIcon = SystemColors.ControlText;
            outlookPanel.CustomColors.CaptionExpandIcon = SystemColors.ControlText;
            outlookPanel.CustomColors.CaptionGradientBegin = Color.FromArgb(227, 239, 255);
            outlookPanel.CustomColors.CaptionGradientEnd = Color.FromArgb(123, 164, 224);
            outlookPanel.CustomColors.CaptionGradientMiddle = Color.FromArgb(203, 225, 252);
            outlookPanel.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(254, 128, 62);
            // The pressed gradient ends on (255, 223, 154), the colour the checked gradient begins
            // with.
            outlookPanel.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(255, 223, 154);
            outlookPanel.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(255, 177, 109);
            outlookPanel.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(255, 255, 222);
            outlookPanel.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(255, 203, 136);
            outlookPanel.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(255, 225, 172);
            outlookPanel.CustomColors.CaptionSelectedText = SystemColors.ControlText;
            outlookPanel.CustomColors.CaptionText = SystemColors.ControlText;
            // Reuses the normal caption's Middle and Begin colours, in that order.
            outlookPanel.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(203, 225, 252);
            outlookPanel.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(227, 239, 255);
            outlookPanel.CustomColors.InnerBorderColor = Color.Transparent;

        }
    }
}
