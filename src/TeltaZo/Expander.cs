/*
 * A collapsible panel: a header strip holds a button, and below it innerPanel takes the child
 * controls. Clicking the button flips Open, which shows or hides innerPanel, then swaps the icon
 * and sets the control height to SavedHeight or _collapsedHeight. In design mode, resizing an open
 * expander records the new height into SavedHeight, which the designer serializes. The nested
 * designer makes innerPanel a drop target, allows only moving, and hides the Dock and AutoSizeMode
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Registrator;
using DevExpress.XtraEditors.Controls;
using System.Collections; 

namespace TeltaZo
{
    /// <summary>
    /// Collapsible panel. The header button hides or shows innerPanel, and the control height
    /// switches between SavedHeight (open) and _collapsedHeight (closed).
    /// </summary>
    [Designer(typeof(Expander.ExpanderControlDesigner))]

    public class Expander : System.Windows.Forms.UserControl
    {       
        #region Child Classes
        //============================================================
        public class ExpanderButton : SimpleButton
        {
            #region Public Methods

            /// <summary>
            /// Exists only to plug in ExpanderButtonViewInfo through CreateViewInfo.
            /// </summary>
            public ExpanderButton() : base()
            {
            }

            protected override BaseStyleControlViewInfo CreateViewInfo()
            {
                ExpanderButtonViewInfo viewInfo = new ExpanderButtonViewInfo(this);
                return viewInfo;
            }

            #endregion
        }
        //============================================================
        public class ExpanderButtonViewInfo : SimpleButtonViewInfo
        {
            #region Public Methods

            public ExpanderButtonViewInfo(ExpanderButton owner) : base(owner)	{}

            #endregion
            /// <summary>
            /// Returns the state it is given unchanged and skips the base calculation.
            /// </summary>
            protected override ObjectState CalcButtonState(EditorButtonObjectInfoArgs buttonInfo, ObjectState state)
            {
                return state;  
            }
        }
        //============================================================
        public class ExpanderControlDesigner : ParentControlDesigner
        {
            /// <summary>
            /// Property names hidden from the Properties window by PreFilterProperties.
            /// </summary>
            static private  string[] _propertyName;

            #region Construtors

            public ExpanderControlDesigner()
            {
            }
            static ExpanderControlDesigner()
            {
                _propertyName = new string[]  {"AutoSizeMode", 
                                             "Dock"};
            }
            
            #endregion

            #region Public Methods

            public override void Initialize(IComponent component)
            {
                base.Initialize(component);

                Expander ba  = (Expander)base.Control;
                
                if (ba.DropZone != null)
                {
                    // Makes innerPanel a design-time container, so controls dropped in the
                    // designer become its children.
                    EnableDesignMode(ba.innerPanel, "");
                }

            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Without Sizeable the designer shows no resize handles, only moving.
            /// </summary>
            public override SelectionRules SelectionRules
            {
                get
                {
                    return SelectionRules.Visible
                           | SelectionRules.Moveable;
                }
            }

            #endregion

            protected override void PreFilterProperties(IDictionary properties)
            {
                base.PreFilterProperties(properties);

                // Names the base did not list are skipped by the Contains check.
                for (int i = 0; i < _propertyName.Length; ++i)
                {
                    string _propName = _propertyName[i];
                    if (properties.Contains(_propName))
                        properties.Remove(_propName);
                }
             }


        }
        //============================================================

        #endregion
        private int _collapsedHeight = 0;
        /// <summary>
        /// The open height, serialized through SavedHeight and updated by OnResize in design mode.
        /// </summary>
        private int _savedHeight; 
        /// <summary>
        /// Starts open, so the constructor's SettingButtonHeaderImages call replaces the plus icon
        /// set in InitializeComponent with minus.
        /// </summary>
        private bool _open = true;
        private ExpanderButton _buttonHeader;
        private BarCaption title;
        private PanelControl _panelHeader;
        /// <summary>
        /// Public and also exposed as DropZone, so callers can add controls to it.
        /// </summary>
        public PanelControl innerPanel;
        private System.ComponentModel.IContainer components; 

        public Expander()
        {
            // This is the open height, the designed 200, until a serialized SavedHeight replaces
            // it. It must be set before SettingButtonHeaderImages, which applies it.
            _savedHeight = 200;  
            InitializeComponent();

            this.DoubleBuffered = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SettingButtonHeaderImages();
           
            // Computed after the height is applied. With the designed sizes, control 200 and
            // innerPanel 176, this gives 24, the title height. _collapsedHeight is still 0 at the
            // earlier call, but that call reads it only when closed.
            this._collapsedHeight = this.Height - this.innerPanel.Size.Height;
        }

        #region Public Properties

        /// <summary>
        /// Hidden from the property grid but still written by the designer, so the open height
        /// survives reloading the form.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int SavedHeight
        {
            get { return _savedHeight; }
            set { _savedHeight = value; }
        }

        /// <summary>
        /// Stored only in the title caption, and the base Text is never assigned.
        /// </summary>
        [Category("TeltaZo")]
        [Description("Caption of the expander")]
        [Browsable(true)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            { 
                return title.Text;
            }
            set
            {
                title.Text = value;  
            }
        }

        /// <summary>
        /// Content serialization makes the designer write out innerPanel's children and settings
        /// instead of replacing the panel.
        /// </summary>
        [Category("TeltaZo")]
        [Description("Controls contaner")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DevExpress.XtraEditors.PanelControl DropZone
        {
            get
            {
                return innerPanel;
            }
        }

        [Category("TeltaZo")]
        [Description("Open/Close the expander")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Open
        {
            // The state is kept in its own field: innerPanel.Visible reads false while any parent
            // is hidden, e.g. before the form is shown.
            get
            {
                return _open;
            }
            // The state must change before SettingButtonHeaderImages, which chooses both the icon
            // and the height from it.
            set
            {
                _open = value;
                innerPanel.Visible = value;
                SettingButtonHeaderImages(); 
            }
        }
        #endregion
        #region Public Events

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            title.Text = this.Text;
        }

        private void SettingButtonHeaderImages()
        {
            // Minus means "click to collapse", plus means "click to expand".
            _buttonHeader.ImageOptions.Image = _open ? Properties.Resources.minus : Properties.Resources.plus;
            // Setting Height raises OnResize. That handler reads the open state, so collapsing
            // never overwrites SavedHeight.
            this.Height = _open ? SavedHeight : _collapsedHeight;
        }

        /// <summary>
        /// Only design-time resizes while open are recorded. For example, setting Height to 300 in
        /// the designer stores 300, while collapsing to 24 stores nothing because _open is already
        /// false.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (this.DesignMode)
            {
                if (_open)
                {
                    SavedHeight = Height;
                }
            }
        }

        /// <summary>
        /// Goes through Open so visibility, icon and height change together.
        /// </summary>
        private void _buttonHeader_Click(object sender, EventArgs e)
        {
            this.Open = !this.Open;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

#region Private Methods

        /// <summary>
        /// The tree is Expander, then _panelHeader filling it, then title docked Top with the 24x24
        /// button docked Left, and innerPanel filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.title = new BarCaption();
            this._buttonHeader = new TeltaZo.Expander.ExpanderButton();
            this._panelHeader = new PanelControl();
            this.innerPanel = new PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            this.title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._panelHeader)).BeginInit();
            this._panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.innerPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.Appearance.Options.UseTextOptions = true;
            this.title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.title.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.title.Controls.Add(this._buttonHeader);
            this.title.Dock = System.Windows.Forms.DockStyle.Top;
            this.title.Location = new System.Drawing.Point(0, 0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(242, 24);
            this.title.TabIndex = 1;
            // 
            // _buttonHeader
            // 
            this._buttonHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this._buttonHeader.ImageOptions.Image = Properties.Resources.plus;
            this._buttonHeader.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._buttonHeader.Location = new System.Drawing.Point(0, 0);
            this._buttonHeader.Name = "_buttonHeader";
            this._buttonHeader.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this._buttonHeader.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._buttonHeader.Size = new System.Drawing.Size(24, 24);
            this._buttonHeader.TabIndex = 0;
            this._buttonHeader.Click += new System.EventHandler(this._buttonHeader_Click);
            // 
            // _panelHeader
            // 
            this._panelHeader.Controls.Add(this.innerPanel);
            this._panelHeader.Controls.Add(this.title);
            this._panelHeader.Dock = DockStyle.Fill;
            this._panelHeader.Location = new System.Drawing.Point(0, 0);
            this._panelHeader.Name = "_panelHeader";
            this._panelHeader.Size = new System.Drawing.Size(242, 200);
            this._panelHeader.TabIndex = 1;
            // 
            // innerPanel
            // 
            this.innerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.innerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.innerPanel.Location = new System.Drawing.Point(0, 24);
            this.innerPanel.Name = "innerPanel";
            this.innerPanel.Size = new System.Drawing.Size(242, 176);
            this.innerPanel.TabIndex = 2;
            // 
            // Expander
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.DoubleBuffered = true;
            this.Controls.Add(this._panelHeader);
            this.Name = "Expander";
            this.Size = new System.Drawing.Size(242, 200);
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            this.title.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._panelHeader)).EndInit();
            this._panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.innerPanel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
