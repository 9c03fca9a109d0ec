using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;


namespace TeltaZo
{
  /// <summary>
  /// Inputbox based on xtra forms
  /// </summary>
  public class XtraInputBox
  {
    private XtraForm form;

    private SimpleButton simpleButtonOk;
    private TextEdit txtInput;
    private LabelControl lblPrompt;
    private SimpleButton simpleButtonCancel;

    /// <summary>
    /// Constructor
    /// </summary>
    public XtraInputBox()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Builds the form in code. Tab order is text box, OK, Cancel, and Enter and Escape map to OK
    /// and Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      form = new XtraForm();
      txtInput = new TextEdit();
      simpleButtonOk = new SimpleButton();
      lblPrompt = new LabelControl();
      simpleButtonCancel = new SimpleButton();
      ((System.ComponentModel.ISupportInitialize)txtInput.Properties).BeginInit();
      form.SuspendLayout();

      txtInput.Location = new System.Drawing.Point(12, 60);
      txtInput.Name = "txtInput";
      txtInput.Size = new System.Drawing.Size(418, 22);
      txtInput.TabIndex = 0;
      txtInput.Text = string.Empty;

      simpleButtonOk.Location = new System.Drawing.Point(220, 100);
      simpleButtonOk.Name = "simpleButtonOk";
      simpleButtonOk.Size = new System.Drawing.Size(100, 30);
      simpleButtonOk.TabIndex = 1;
      simpleButtonOk.Text = "OK";
      simpleButtonOk.Click += new EventHandler(simpleButtonOk_Click);

      lblPrompt.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      lblPrompt.Location = new System.Drawing.Point(12, 12);
      lblPrompt.Name = "lblPrompt";
      lblPrompt.Size = new System.Drawing.Size(418, 40);
      lblPrompt.TabIndex = 3;
      lblPrompt.Text = "Prompt";

      simpleButtonCancel.DialogResult = DialogResult.Cancel;
      simpleButtonCancel.Location = new System.Drawing.Point(330, 100);
      simpleButtonCancel.Name = "simpleButtonCancel";
      simpleButtonCancel.Size = new System.Drawing.Size(100, 30);
      simpleButtonCancel.TabIndex = 2;
      simpleButtonCancel.Text = "Annulla";
      simpleButtonCancel.Click += new EventHandler(simpleButtonCancel_Click);

      form.AcceptButton = simpleButtonOk;
      form.CancelButton = simpleButtonCancel;
      form.ClientSize = new System.Drawing.Size(444, 145);
      form.Controls.Add(lblPrompt);
      form.Controls.Add(simpleButtonCancel);
      form.Controls.Add(simpleButtonOk);
      form.Controls.Add(txtInput);
      form.FormBorderStyle = FormBorderStyle.FixedDialog;
      form.KeyPreview = true;
      form.MaximizeBox = false;
      form.MinimizeBox = false;
      form.Name = "XtraInputBox";
      form.ShowInTaskbar = false;
      form.StartPosition = FormStartPosition.Manual;
      ((System.ComponentModel.ISupportInitialize)txtInput.Properties).EndInit();
      form.ResumeLayout(false);
      form.PerformLayout();
    }

    /// <summary>
    /// Setting DialogResult closes the modal form and ends ShowDialog.
    /// </summary>
    private void simpleButtonCancel_Click(object sender, EventArgs e) => form.DialogResult = DialogResult.Cancel;
    private void simpleButtonOk_Click(object sender, EventArgs e) => form.DialogResult = DialogResult.OK;

    /// <summary>
    /// displays an InputBox
    /// </summary>
    /// <param name="prompt">the prompt or text for the inputbox</param>
    /// <returns>the string of text the user entered or if canceled it
    /// returns empty string</returns>
    public static string Show(string prompt) => Show(prompt, string.Empty).Trim();

    /// <summary>
    /// displays an InputBox
    /// </summary>
    /// <param name="prompt">the prompt or text for the inputbox</param>
    /// <param name="title">the title it will display</param>
    /// <returns>the string of text the user entered or if canceled it
    /// returns empty string</returns>
    public static String Show(String prompt, String title) 
      => Show(prompt, title, "").Trim();

    /// <summary>
    /// displays an InputBox
    /// </summary>
    /// <param name="prompt">the prompt or text for the inputbox</param>
    /// <param name="title">the title it will display</param>
    /// <param name="defaultResponse">the text returned if the user cancels</param>
    /// <returns>the string of text the user entered or if canceled it
    /// returns the default response</returns>
    public static String Show(String prompt, String title, String defaultResponse) 
      => Show(prompt, title, defaultResponse, 1).Trim();

    /// <summary>
    /// displays an InputBox
    /// </summary>
    /// <param name="prompt">the prompt or text for the inputbox</param>
    /// <param name="title">the title it will display</param>
    /// <param name="defaultResponse">the text returned if the user cancels</param>
    /// <param name="xPos">xPos in pixels of where the form will display</param>
    /// <returns>the string of text the user entered or if canceled it
    /// returns the default response</returns>
    public static String Show(String prompt, String title, String defaultResponse, int xPos) 
      => Show(prompt, title, defaultResponse, xPos, 1).Trim();

    /// <summary>
    /// displays an InputBox
    /// </summary>
    /// <param name="prompt">the prompt or text for the inputbox</param>
    /// <param name="title">the title it will display</param>
    /// <param name="defaultResponse">the text returned if the user cancels</param>
    /// <param name="xPos">xPos in pixels of where the form will display</param>
    /// <param name="yPos">yPos in pixels of where the form will display</param>
    /// <returns>the string of text the user entered or if canceled it
    /// returns the default response</returns>
    public static String Show(String prompt, String title, String defaultResponse, int xPos, int yPos)
    {
      // A new dialog is built for each call, so text typed earlier never carries over.
      XtraInputBox dlg = new XtraInputBox();
      dlg.lblPrompt.Text = prompt;
      dlg.form.Text = title;
      // Left and Top take effect because StartPosition is Manual. The shorter overloads pass 1 for
      // an omitted coordinate.
      dlg.form.Left = xPos;
      dlg.form.Top = yPos;
      // The form is disposed on return, once the typed text has been read.
      using (dlg.form)
      {
        // Any result but OK returns defaultResponse, including Cancel, Escape or closing the window.
        if (dlg.form.ShowDialog() != DialogResult.OK)
          return defaultResponse;

        // This overload returns the text as typed. The shorter overloads trim it, and the default
        // response too.
        return dlg.txtInput.Text;
      }
    }
    
  }
}
