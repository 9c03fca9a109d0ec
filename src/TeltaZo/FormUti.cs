/*
 * Extension helpers for Windows Forms that measure how far a control's children reach, centre a
 * control in its parent's client area, and build an open-file filter from the installed image
 * encoders. The methods share no state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using static TeltaZo.DaltaraGlobal;

namespace TeltaZo
{
    public static class FormUti
    {

        /// <summary>
        /// Takes the largest right and bottom edge over the children, then adds the right and
        /// bottom padding. For example, a child at (10,5) sized 100x20 with padding 3 gives 113x28.
        /// With no children, only the padding remains.
        /// </summary>
        public static Size ControlsSize(this Control control)
        {
            Size ret = new Size();
            foreach (Control ctrl in control.Controls)
            {
                int x = ctrl.Location.X + ctrl.Size.Width;
                int y = ctrl.Location.Y + ctrl.Size.Height;
                ret.Width = Math.Max(ret.Width, x);
                ret.Height = Math.Max(ret.Height, y);
            }
            var padding = control.Padding;
            ret.Width = ret.Width + padding.Right;
            ret.Height = ret.Height + control.Padding.Bottom;
            return ret;
        }

        /// <summary>
        /// Requires a parent. A control larger than the parent gets a negative offset.
        /// </summary>
        public static void Centrate(this Control control, bool x = true, bool y = true)
        {
            Control parent = control.Parent;
            if (x)
                control.Left = (parent.ClientSize.Width - control.Size.Width) / 2;
            if (y)
                control.Top = (parent.ClientSize.Height - control.Size.Height) / 2;
        }

        public static void SetImageFilter(this OpenFileDialog dialog)
        {
            string filter = "";
            var encoders = ImageCodecInfo.GetImageEncoders();
            string separator = string.Empty;
            string allImages = string.Empty;
            foreach (ImageCodecInfo ici in encoders)
            {
                filter = filter + separator + string.Format(strings.FormUti.ImageFileFormat, ici.FilenameExtension) + "|" + ici.FilenameExtension;
                if (allImages.Length > 0)
                    allImages += ";";
                allImages += ici.FilenameExtension;
                separator = "|";
            }
            if (allImages.Length > 0)
            {
                // The combined entry goes first, with all encoder extensions joined by ';'. The
                // per-encoder entries follow.
                filter = string.Format(strings.FormUti.ImageFileAll, allImages) + "|" + allImages + separator + filter;
            }
            // The separator is empty only when there are no encoders, so the all-files pair then
            // starts the filter without a leading '|'.
            filter = string.Concat(filter, separator, strings.FormUti.FileAll, "|*.*");
            dialog.Filter = filter;
        }

    }
}
