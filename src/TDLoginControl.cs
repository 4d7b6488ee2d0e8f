/*
 * A login control that collects a user name and password in two text boxes and, optionally, a
 * database choice from a lookup list. Load wires the text and key handlers, builds User from the
 * boxes and assigns DatabaseList. The DatabaseList setter shows or hides the database row and sets
 * the height to 160 or 120. Edit handlers copy box text into User, and CheckUser copies it again.
 * Return in either box raises EnterButtonClickEvent, and text edits are passed on through
 * OnTextChanged.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace RaldaNo.Controls
{
  public partial class TDLoginControl : UserControl
  {
    private Label label3;
    private PanelControl panel1;
    private PanelControl panel2;
    private PanelControl panel3;
    private PanelControl passwordPanel;
    private PanelControl passwordEditPanel;
    private TextEdit passwordTextEdit;
    private Label lblPassword;
    private PanelControl userNamePanel;
    private PanelControl userPanel;
    private TextEdit loginTextEdit;
    private Label lblUserName;
    private PanelControl databasePanel;
    private TDLookUpEdit databaseTDLookUpEdit;
    private PanelControl panel4;
    /// <summary>
    /// Only the DatabaseListVisible setter writes this field; setting a non-empty DatabaseList
    /// shows the row without changing it.
    /// </summary>
    public bool m_DatabaseListVisible = false;
    /// <summary>
    /// Disposed in Dispose only when it is non-null.
    /// </summary>
    private Container components = null;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string UserName
    {
      get
      {
        // Reads and writes the text box directly, so no separate copy of the name is kept here.
        return this.loginTextEdit.Text;
      }
      set
      {
        this.loginTextEdit.Text = value;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string UserPass
    {
      get
      {
        return this.passwordTextEdit.Text;
      }
      set
      {
        this.passwordTextEdit.Text = value;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataTable UserTable { get; set; }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TDUser User { get; set; } = new TDUser();

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MenuDatabase> DatabaseList
    {
      get
      {
        // A direct cast, so DataSource must be null or a List<MenuDatabase>; any other type throws
        // InvalidCastException.
        return (List<MenuDatabase>) this.databaseTDLookUpEdit.DataSource;
      }
      set
      {
        this.databaseTDLookUpEdit.DataSource = value;
        // An empty or null list hides the database row, as DatabaseListVisible = false does.
        if (value == null || value.Count == 0)
        {
          this.DatabaseListVisible = false;
        }
        else
        {
          this.databasePanel.Visible = true;
          this.Height = 160;
          // Preselects the first entry: for a list A (Id 5), B (Id 7), the lookup selects Id 5.
          this.databaseTDLookUpEdit.CurrentIdValue = value[0].Id;
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MenuDatabase SelectedDatabase
    {
      get
      {
        // The as cast gives null when nothing is selected or the selection is not a MenuDatabase.
        return this.databaseTDLookUpEdit.SelectedObject as MenuDatabase;
      }
    }

    public bool DatabaseListVisible
    {
      get
      {
        return this.m_DatabaseListVisible;
      }
      set
      {
        this.m_DatabaseListVisible = value;
        // 120 leaves out the database row and 160 includes it, the same height the DatabaseList
        // setter uses.
        this.Height = value ? 160 : 120;
        this.databasePanel.Visible = value;
      }
    }

    public TDLoginControl()
    {
      try
      {
        // A failure while building child controls is shown in a message box rather than thrown, so
        // construction still completes.
        this.InitializeComponent();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    private void TDLoginControl_Load(object sender, EventArgs e)
    {
      // Handlers are attached on Load, so text set before Load raises no OnTextChanged.
      this.loginTextEdit.TextChanged += new EventHandler(this.On_TextChanged);
      this.passwordTextEdit.TextChanged += new EventHandler(this.On_TextChanged);
      this.loginTextEdit.KeyDown += new KeyEventHandler(this.TDLoginControl_KeyDown);
      this.passwordTextEdit.KeyDown += new KeyEventHandler(this.TDLoginControl_KeyDown);
      // A new User is made on Load from the user name and password already in the boxes, so
      // values the host set before Load are kept.
      this.User = new TDUser { Name = this.loginTextEdit.Text, Pass = this.passwordTextEdit.Text };
      // A list the host assigned before Load is kept; with none, an empty list is assigned. The
      // DatabaseList setter shows or hides the database row and sets the height to match.
      this.DatabaseList = this.DatabaseList ?? new List<MenuDatabase>();
    }

    private void On_TextChanged(object sender, EventArgs e)
    {
      // Re-raised with this control as sender, so subscribers do not see which box changed.
      this.OnTextChanged?.Invoke(this, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CheckUser()
    {
      // Id is reset to -1 on each call, and the result is true whatever the boxes hold, even when
      // both are empty.
      this.User.Id = -1L;
      this.User.Name = this.loginTextEdit.Text;
      this.User.Pass = this.passwordTextEdit.Text;
      return true;
    }

    public event TDLoginControl.ChangeControlVisibility ChangeControlVisibilityEvent;

    public void onChangeControlVisibility()
    {
      // With no subscribers nothing is raised.
      if (this.ChangeControlVisibilityEvent == null)
        return;
      // Passes the control's current Visible value in a BoolValueEventArgs.
      this.ChangeControlVisibilityEvent(this, new BoolValueEventArgs(this.Visible));
    }

    public event TDLoginControl.EnterButtonClick EnterButtonClickEvent;

    public void onEnterButtonClick()
    {
      if (this.EnterButtonClickEvent == null)
        return;
      this.EnterButtonClickEvent(this, EventArgs.Empty);
    }

    private void TDLoginControl_KeyDown(object sender, KeyEventArgs e)
    {
      // Only Return raises EnterButtonClickEvent, pressed in this control or in its user name or
      // password box.
      if (e.KeyCode != Keys.Return)
        return;
      this.onEnterButtonClick();
    }

    private void panel1_Paint(object sender, PaintEventArgs e)
    {
    }

    private void panel3_Paint(object sender, PaintEventArgs e)
    {
    }

    private void loginTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      // Keeps User.Name in step with the box after each edit.
      this.User.Name = this.loginTextEdit.Text;
    }

    /// <summary>
    /// Uses the EnterButtonClick delegate type and is raised by On_TextChanged for either box.
    /// </summary>
    public event TDLoginControl.EnterButtonClick OnTextChanged;

    private void passwordTextEdit_EditValueChanged(object sender, EventArgs e)
    {
      // Keeps User.Pass in step with the password box after each edit.
      this.User.Pass = this.passwordTextEdit.Text;
    }

    public void SetFocus()
    {
      // Puts input focus on the user name box.
      this.loginTextEdit.Focus();
    }

    public delegate void ChangeControlVisibility(object sender, EventArgs e);

    public delegate void EnterButtonClick(object sender, EventArgs e);
  }
}
