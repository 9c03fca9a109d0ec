/*
 * Provides a DevExpress label that turns marked spans of its text into clickable links, and a
 * WinForms progress bar that draws a formatted caption over itself. When AllowHtmlString is on,
 * setting Text parses the spans into UrlItem entries. Text blocks read by reflection from the view
 * info are hit-tested against the pointer: a press records the link under it, and the release
 * starts that link's url and marks it visited. LinkLabelControlViewInfo rewrites the markers in
 * DisplayText by pressed and visited state, and GetPreferredSize computes an auto size clamped by
 * the minimum and maximum sizes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Text.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace TeltaZo
{
	#region EnginePanel
	public class LinkLabelControl : LabelControl
	{
		internal static string url;
		internal static string urlParsed;

		List<BaseLibNet2020.UrlItem> _urls;
		BaseLibNet2020.UrlItem _actualItem;

		public LinkLabelControl()
		{
			_urls = new List<BaseLibNet2020.UrlItem>();
		}

		internal List<BaseLibNet2020.UrlItem> urls { get { return _urls; } }
		/// <summary>
		/// Invalidates only on a real change, so the label repaints and DisplayText restyles links
		/// for the new pressed state.
		/// </summary>
		internal BaseLibNet2020.UrlItem actualItem
		{
			get { return _actualItem; }
			set 
			{
				if (_actualItem != value)
				{
					_actualItem = value;
					Invalidate();
				}
			}
		}

		public override string Text 
		{ 
			get { return base.Text;} 
			set 
			{ 
				// Parsing runs before base.Text takes the value, so _urls already matches the new
				// text.
				if (AllowHtmlString) ClearParsed( value );
				base.Text= value; 
			} 
		}

		void ClearParsed( string s )
		{
			if (DesignMode) return;

			_urls.Clear();

			ParseText(s);
		}

		/// <summary>
		/// Reads one link per call and recurses on the text after the closing marker. The url runs
		/// from just after the opening marker up to the first separator, and the shown text runs
		/// from after that separator to the closing marker. Parsing stops when either marker is
		/// absent, or when next is below nextSpace, which includes next being -1. Example: an
		/// opening marker of length 5 at index 0 with the separator at 12 gives sep 5 and a url of
		/// the 7 characters 5 to 11.
		/// </summary>
		void ParseText( string s )
		{
			int beginUrl = s.IndexOf( BaseLibNet2020.SolutionCollection.InsertCommand(2193) );
			if (beginUrl == -1) return;
			int endUrl = s.IndexOf( BaseLibNet2020.SolutionCollection.InsertCommand(2206) );
			if (endUrl == -1) return;
			int sep = beginUrl + BaseLibNet2020.SolutionCollection.InsertCommand(2193).Length;
			int next = s.IndexOf( BaseLibNet2020.SolutionCollection.InsertCommand(1312), sep );
			int nextSpace = s.IndexOf( BaseLibNet2020.SolutionCollection.InsertCommand(1304), sep );
			if ( next < nextSpace) return;
			string url = s.Substring( sep, nextSpace - sep );
			string parsed = s.Substring( nextSpace + 1, endUrl - nextSpace - 1 );
			CreateUrl( url, parsed, false );
			ParseText( s.Substring( endUrl + BaseLibNet2020.SolutionCollection.InsertCommand(2206).Length ));
		}

		void CreateUrl( string url, string parsed, bool isVisited)
		{
			BaseLibNet2020.UrlItem currUrl = new BaseLibNet2020.UrlItem(parsed, url, isVisited);
			_urls.Add( currUrl );
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			if (DesignMode) return base.CreateViewInfo();
			return new LinkLabelControlViewInfo( this );
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove( e );

			if (DesignMode)
				return;

			if (AllowHtmlString)
				UpdateCursor( e );
		}

		void UpdateCursor( MouseEventArgs e)
		{
			if (GetActiveHit(e) != null)
				Cursor.Current = Cursors.Hand;
			else
                Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// A hit needs the block under the pointer to equal an item's shown text exactly; the first
		/// matching item wins, and an empty block never matches.
		/// </summary>
		BaseLibNet2020.UrlItem GetActiveHit(MouseEventArgs e)
		{
			string curr = GetText(e);
			if (curr != string.Empty)
			{
				foreach (BaseLibNet2020.UrlItem item in urls)
				{
					if (item.text == curr)
						return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Reads two non-public lists from StringInfo by reflection, text blocks and their bounds,
		/// and uses them as parallel lists: the first rectangle containing the pointer picks the
		/// block whose text is returned.
		/// </summary>
		string GetText(MouseEventArgs e)
		{
			List<StringBlock> paras = (List<StringBlock>)ViewInfo.StringInfo.GetType().GetProperty(BaseLibNet2020.SolutionCollection.InsertCommand(2221), BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ViewInfo.StringInfo, null);
            List<Rectangle> bounds = (List<Rectangle>)ViewInfo.StringInfo.GetType().GetProperty(BaseLibNet2020.SolutionCollection.InsertCommand(2234), BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ViewInfo.StringInfo, null);
			int i= 0;
			while (i < bounds.Count)
			{
				Rectangle interval = bounds[i];
				if (interval.Contains(e.Location))
					return paras[i].Text;
				i += 1;
			}
			return string.Empty;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown( e );

			if (DesignMode)
				return;

			if (AllowHtmlString)
			{
				BaseLibNet2020.UrlItem hit = GetActiveHit(e);
				if (hit != null)
					actualItem = hit;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			if (DesignMode)
				return;

			// Clearing actualItem after opening invalidates the label, and the item keeps
			// isVisited set for later restyling.
			if (actualItem != null)
			{
				OpenUrl();
				actualItem.isVisited = true;
				actualItem = null;
			}
		}

		/// <summary>
		/// Starts url as a process and disposes any returned Process at once; any exception is
		/// shown in a message box rather than propagated.
		/// </summary>
		void OpenUrl()
		{
			try
			{
				Process serve = Process.Start( actualItem.url );
				if (serve != null) serve.Dispose();
			}
			catch (Exception ex)
			{
				DialogResult res = MessageBox.Show(ex.Message);
			}
		}
		#endregion
		#region AutoSize
		/// <summary>
		/// Horizontal mode treats a zero width or height as unbounded; vertical mode pins a zero or
		/// unbounded width to the current Width. The text size plus padding goes through Compact.
		/// Vertical and default modes keep the proposed width with the computed height, horizontal
		/// returns the full size, and other modes go to the base.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			LabelAutoSizeMode auto = AutoSizeMode;
			if (auto == LabelAutoSizeMode.Horizontal)
			{
				if (proposedSize.Width == 0) proposedSize.Width = int.MaxValue;
				if (proposedSize.Height == 0) proposedSize.Height = int.MaxValue;
			} else if (auto == LabelAutoSizeMode.Vertical) {
				if (proposedSize.Width == 0 || proposedSize.Width == int.MaxValue)
					proposedSize.Width = Width;
			}
			ViewInfo.UpdatePaintAppearance();
			Size size = ViewInfo.CalcSizeByTextSize(ViewInfo.CalcTextSize(ViewInfo.DisplayText, true, auto, proposedSize.Width));
			size.Width = size.Width + (Padding.Left + Padding.Right);
			size.Height = size.Height + (Padding.Top + Padding.Bottom);
			size = Compact(size);
			if (auto == LabelAutoSizeMode.Vertical)
			{
				return new Size(proposedSize.Width, size.Height);
			}
			if (auto == LabelAutoSizeMode.Horizontal)
			{
				return size;
			}
			if (auto == LabelAutoSizeMode.Default)
			{
				return new Size(proposedSize.Width, size.Height);
			}
			return base.GetPreferredSize(size);
		}

		/// <summary>
		/// A maximum of 0 means no cap, while the minimum always applies. Example: MaximumSize
		/// 100x0 and MinimumSize 0x20 turn 150x14 into 100x20.
		/// </summary>
		Size Compact(Size s)
		{
			if (MaximumSize.Width > 0)
			{
				s.Width = Math.Min(MaximumSize.Width, s.Width);
			}
			if (MaximumSize.Height > 0)
			{
				s.Height = Math.Min(MaximumSize.Height, s.Height);
			}
			s.Width = Math.Max(MinimumSize.Width, s.Width);
			s.Height = Math.Max(MinimumSize.Height, s.Height);
			return s;
		}
		#endregion

		/// <summary>
		/// Returns base.ViewInfo as the LinkLabelControlViewInfo that CreateViewInfo builds outside
		/// design mode.
		/// </summary>
		protected new LinkLabelControlViewInfo ViewInfo
		{
			get { return (LinkLabelControlViewInfo)base.ViewInfo; }
		}
    }
	#region ViewInfo
	public class LinkLabelControlViewInfo : DevExpress.XtraEditors.ViewInfo.LabelControlViewInfo
	{
		public LinkLabelControlViewInfo(DevExpress.XtraEditors.BaseStyleControl control) : base(control) { }

		/// <summary>
		/// Markers are rewritten only while a link is pressed; otherwise the base text is returned
		/// unchanged. For each item, the opening marker, its url and the separator become one of
		/// three replacements, chosen by pressed, visited or unvisited, and closing markers are
		/// replaced too.
		/// </summary>
		public override string DisplayText
		{
			get
			{
				string ret = base.DisplayText;
				if (OwnerControl.actualItem != null)
				foreach (BaseLibNet2020.UrlItem curr in OwnerControl.urls)
				{
					if (curr == OwnerControl.actualItem)
						ret = ret.Replace(BaseLibNet2020.SolutionCollection.InsertCommand(2193) + curr.url + BaseLibNet2020.SolutionCollection.InsertCommand(1304), BaseLibNet2020.SolutionCollection.InsertCommand(2259));
					else if (curr.isVisited)
						ret = ret.Replace(BaseLibNet2020.SolutionCollection.InsertCommand(2193) + curr.url + BaseLibNet2020.SolutionCollection.InsertCommand(1304), BaseLibNet2020.SolutionCollection.InsertCommand(2288));
					else
						ret = ret.Replace(BaseLibNet2020.SolutionCollection.InsertCommand(2193) + curr.url + BaseLibNet2020.SolutionCollection.InsertCommand(1304), BaseLibNet2020.SolutionCollection.InsertCommand(2329));
					ret = ret.Replace(BaseLibNet2020.SolutionCollection.InsertCommand(2206), BaseLibNet2020.SolutionCollection.InsertCommand(2360));
				}
				return ret;
			}
		}
		#region Size
		public new LinkLabelControl OwnerControl { get { return (LinkLabelControl)base.OwnerControl; } }

		public new Size CalcTextSize(string Text, bool useHotkeyPrefix,LabelAutoSizeMode mode, int predWidth)
		{
			return base.CalcTextSize( Text, useHotkeyPrefix, mode, predWidth);
		}

		/// <summary>
		/// Re-exposes the base StringInfo so GetText can read its blocks for hit testing.
		/// </summary>
		protected internal new DevExpress.Utils.Text.StringInfo StringInfo 
        { 
            get 
            { 
                return base.StringInfo; 
            } 
            set 
            { 
                base.StringInfo = value; 
            } 
        }
		#endregion
	}

	#endregion

    #region Stubs
    public class ProgressBarWithCaption : System.Windows.Forms.ProgressBar
    {
    	string _text;
    	static int counter;
    	public ProgressBarWithCaption()
    	{
    	}
    	public string text
    	{
    		get { return _text; }
    		set
    		{
    			_text = value;
    			Invalidate();

    		}
    	}
    	/// <summary>
    	/// Fraction of the range. The setter rounds to the nearest step before passing the value
    	/// with Minimum and Maximum to MathUti.Range: with range 0 to 200, setting 0.333 gives
    	/// (int)(66.6 + 0.5) = 67, which reads back as 0.335.
    	/// </summary>
    	public double valuePerc
    	{
    		get
    		{
    			return (double) (Value - Minimum) / (double) (Maximum - Minimum);
    		}
    		set 
    		{
    			Value = MathUti.Range<int>( Minimum + (int) (value * (Maximum - Minimum) + 0.5), Minimum, Maximum);
    		}
    	}

		/// <summary>
		/// After the base handler runs for message 0x000F, nonempty text is drawn centred over the
		/// control in black with an 8.25-point font; text is a format string whose {0} receives
		/// valuePerc times 100.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
			if (m.Msg == 0x000F)
			{
				if (!string.IsNullOrEmpty( text ))
				{
					System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.HorizontalCenter | System.Windows.Forms.TextFormatFlags.VerticalCenter;
					// The Graphics from the handle is disposed in the outer finally even if
					// drawing throws.
					System.Drawing.Graphics graph = System.Drawing.Graphics.FromHwnd(Handle);
					try
					{

						graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

						System.Drawing.SolidBrush sb1 = new System.Drawing.SolidBrush( ForeColor );
						try
						{
							using (System.Drawing.Font font = new System.Drawing.Font(BaseLibNet2020.SolutionCollection.InsertCommand(2385), 8.25f, System.Drawing.FontStyle.Regular))
								TextRenderer.DrawText(graph, string.Format(text, valuePerc * 100.0), font, new System.Drawing.Rectangle(0, 0, Width, Height), System.Drawing.Color.Black, flags);
						}
						finally
						{
							if (sb1 != null) sb1.Dispose();
						}
					}
					finally
					{
						if (graph != null) graph.Dispose();
					}

				}
			}
        }
    }
    #endregion
}
