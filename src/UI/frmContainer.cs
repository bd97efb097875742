/*
 * Main window of the program. It loads a Project into a property grid and a part tree, shows the
 * focused part's Measure in the item grid and its MeasureDetail rows in the rebound grid, and
 * shows strength curves for either the connected instrument's model or the model stored with the
 * curves. Toolbar handlers call RebounderBLL to connect, import parts, read and write curves,
 * print and export, and then rebind the grids. State is shared with the rest of the program
 * through GlobalVariables: CurrentProject, CurrentPartTree, CurrentInstrumentInfo and Config.
 * Edits flow back through the GetXFromUI methods, which post pending editor values and copy the
 * binding lists. The focused part's measure is copied into its PartTree record before focus moves
 * and before anything is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Gartatia.Util.Logger;

using Gartatia.Rebounder.BLL;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Util;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;

namespace Gartatia.Rebounder.UI
{
    public partial class frmContainer : Gartatia.Rebounder.UI.frmTemplate
    {
        #region Members

        /// <summary>
        /// Declared in this file rather than with the other designer fields, but the designer still
        /// creates it and places it on the system-setting tab as the host of vgcProjects.
        /// </summary>
        protected System.Windows.Forms.Panel pnlItems;
        /// <summary>
        /// Repository item returned by the most recent CreateBindingLookupTable call for the
        /// MeasureUnit row. BindingMeasure replaces it on every rebind and attaches
        /// RiLookup_EditValueChanging to the new item.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookup;

        /// <summary>
        /// Running counter used by ResetPartTreeIds. That method sets it back to 1 whenever it
        /// visits a node that has no parent, so IDs restart from 1 each time the tree is collected
        /// for saving or printing.
        /// </summary>
        private int currentId = 1;

        #endregion

        /// <summary>
        /// The designer controls are built first because the trace listener below needs memoBar to
        /// exist.
        /// </summary>
        public frmContainer()
        {
            InitializeComponent();
            // After this line, System.Diagnostics.Debug output goes to a ControlTraceListener
            // built around memoBar, the text box docked in the information panel at the bottom.
            System.Diagnostics.Debug.Listeners.Add(new Gartatia.Rebounder.Util.ControlTraceListener(memoBar));
        }

        #region Event hanlders

        #region Form

        /// <summary>
        /// InitControl must run before LoadData, because LoadData binds data to grids whose options
        /// and localization InitControl sets. Any failure is shown with the localized load-error
        /// prefix plus the exception message and is logged, and the form still opens.
        /// </summary>
        private void frmContainer_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                InitControl();
                LoadData();

            }
            catch (System.Exception eError)
            {
                UIHelper.ShowMessage(UIHelper.LoclalizeString("MSG_Error_Load") + "\n" + eError.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Log.Write(Severity.Error, eError.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// Asks whether to save before the window closes. OK runs the Save button handler with null
        /// arguments, which that handler never reads. Cancel only skips the save: e.Cancel is not
        /// set, so the form closes either way. Exceptions here are logged and not shown.
        /// </summary>
        private void frmContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (UIHelper.ShowMessage("MSG_Info_SaveAndExist", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.tbiSave_ItemClick(null, null);
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Write(Severity.Error, ex.ToString());
            }
        }

        private void bbiExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closing goes through frmContainer_FormClosing, so Exit also offers to save first.
            this.Close();
        }

        /// <summary>
        /// Shows frmAbout modally. Errors are logged but not shown to the user.
        /// </summary>
        private void bbiAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                frmAbout frm = new frmAbout();
                frm.ShowDialog();
            }
            catch (System.Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void bliSkins_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The index is stored only in the in-memory configuration. It reaches disk with a
                // later Config.Save, for example on Save, Save As or a language change.
                GlobalVariables.Config.SkinIndex = e.Index;
                LoadSkins(e.Index);
            }
            catch (System.Exception eApplication)
            {
                Logger.Log.Write(Severity.Warning, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region File

        /// <summary>
        /// Save writes three things in this order: the project built from the UI, the curve grid
        /// through StrengthCurve.Save, and the configuration. If one step throws, the later steps
        /// are skipped and the failure message ends with the exception text.
        /// </summary>
        private void tbiSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // GetObjectFromUI also renumbers the part tree IDs and stores the focused part's
                // measure, so the saved project matches what is on screen.
                Project project = this.GetObjectFromUI();
                project.Save();
                Gartatia.Rebounder.DataAccess.StrengthCurve.Save(this.GetCurvesFromUI());
                GlobalVariables.Config.Save();
                UIHelper.ShowMessage("MSG_Info_SaveSuccess");
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
                UIHelper.ShowMessage(UIHelper.LoclalizeString("MSG_Info_SaveFail") + eApplication.Message, MessageBoxIcon.Error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Save As writes only the project, to a file the user picks, and then the configuration.
        /// Strength curves are not saved here, unlike tbiSave_ItemClick.
        /// </summary>
        private void tbiSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                Project project = this.GetObjectFromUI();
                dlgSave.Filter = "Xml File(*.xml)|";
                dlgSave.DefaultExt = "xml";
                // The proposed name is the last file opened through tbiOpen_ItemClick, or the
                // project's default name when none is recorded. ClearControl clears the recorded
                // name.
                dlgSave.FileName = string.IsNullOrEmpty(GlobalVariables.Config.LastSavedFileName) ? project.GetDefaultFileName() : GlobalVariables.Config.LastSavedFileName;
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    project.Save(dlgSave.FileName);
                    GlobalVariables.Config.Save();
                    UIHelper.ShowMessage("MSG_Info_SaveSuccess");
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
                UIHelper.ShowMessage(UIHelper.LoclalizeString("MSG_Info_SaveFail") + eApplication.Message, MessageBoxIcon.Error);

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region Rebound

        private void tcMain_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (e.Page.Name == this.tpSystemSetting.Name)
                {

                }
                else if (e.Page.Name == this.tpRebound.Name)
                {

                }
                else if (e.Page.Name == this.tpStrengthCurve.Name)
                {

                }
                else
                {

                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Pre-fills MeasureId on a newly added rebound row. This happens only when a part is
        /// focused, its measure exists and that measure's Id is positive; otherwise the new row
        /// keeps the grid's default value.
        /// </summary>
        private void gvRebounds_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (GlobalVariables.CurrentPartTree != null && GlobalVariables.CurrentPartTree.Measure != null &&
                    GlobalVariables.CurrentPartTree.Measure.Id > 0)
                {
                    this.gvRebounds.SetFocusedRowCellValue("MeasureId", GlobalVariables.CurrentPartTree.Measure.Id);
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Acts on the selected tab. On the rebound tab it deletes the selected grid rows after a
        /// Yes answer. On the strength curve tab it only shows a message. Other tabs do nothing.
        /// </summary>
        private void tbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (this.tcMain.SelectedTabPage.Name == this.tpRebound.Name)
                {
                    if (this.gvRebounds.SelectedRowsCount > 0)
                    {
                        if (UIHelper.ShowMessage("MSG_Info_DeleteMeasure", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Rows are removed from the bound MeasureDetail list only. They leave
                            // the part's Measure when AssociateMeasureToPartTree reads the grid
                            // back, on a focus change or when the project is collected.
                            this.gvRebounds.DeleteSelectedRows();
                        }
                    }

                }
                else if (this.tcMain.SelectedTabPage.Name == this.tpStrengthCurve.Name)
                {
                    UIHelper.ShowMessage("MSG_Info_DeleteStrength");
                }
                else if (this.tcMain.SelectedTabPage.Name == this.tpStatisticReport.Name)
                {

                }

            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
                UIHelper.ShowMessage(UIHelper.LoclalizeString("MSG_Info_DeleteFail") + eApplication.Message, MessageBoxIcon.Error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// On a true result the toolbar switches to the online state: Connect off, and Disconnect,
        /// Import, Read Curve and Write Curve on. The curve grid is then rebound for the new model.
        /// On a false result the offline state is set and a warning is shown. An exception leaves
        /// the buttons as they were.
        /// </summary>
        private void tbiConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (RebounderBLL.Connect())
                {
                    // Refreshes the status bar first so it shows the model, serial number and part
                    // count that the connection filled in.
                    RefreshStatusBar();

                    this.tbiConnect.Enabled = false;
                    this.tbiDisconnect.Enabled = true;
                    this.tbiImport.Enabled = true;
                    this.tbiWriteCurve.Enabled = true;
                    this.tbiReadCurve.Enabled = true;

                    // The parameterless BindingStrengthCurve asks RebounderBLL for the current
                    // model, so it has to run after Connect for the connected model's column
                    // layout and curve type combo to apply.
                    BindingStrengthCurve();

                    UIHelper.ShowMessage("MSG_Info_ConnectSuccess");
                }
                else
                {
                    this.tbiConnect.Enabled = true;
                    this.tbiDisconnect.Enabled = false;
                    this.tbiImport.Enabled = false;

                    this.tbiWriteCurve.Enabled = false;
                    this.tbiReadCurve.Enabled = false;

                    UIHelper.ShowMessage("MSG_Info_ConnectFail", MessageBoxIcon.Warning);
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
                UIHelper.ShowMessage(UIHelper.LoclalizeString("MSG_Error_ConnectFail") + eApplication.Message, MessageBoxIcon.Error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Reverse of the connect path. The buttons go back to the offline state and the curve type
        /// selector is hidden, but the curve grid keeps the rows it already shows. Errors are
        /// logged only.
        /// </summary>
        private void tbiDisconnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                RebounderBLL.Disconnect();
                RefreshStatusBar();

                this.cboCurveType.Visible = false;
                this.lblCurveType.Visible = false;

                this.tbiConnect.Enabled = true;
                this.tbiDisconnect.Enabled = false;
                this.tbiImport.Enabled = false;

                this.tbiWriteCurve.Enabled = false;
                this.tbiReadCurve.Enabled = false;

                UIHelper.ShowMessage("MSG_Info_DisconnectSuccess");
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Imports the parts chosen in frmImportPart into the project built from the UI, then
        /// rebinds the part tree from that project. The Import button is disabled while this runs
        /// and enabled again in finally, on success and on failure alike.
        /// </summary>
        private void tbiImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.tbiImport.Enabled = false;
                this.barProgress.Properties.Minimum = 0;
                this.barProgress.Position = 0;
                this.barProgress.Visible = true;

                // Removing the handler before adding it keeps a single subscription no matter how
                // often Import is clicked.
                RebounderBLL.ImportCompleteEvent -= new Gartatia.Rebounder.DataAccess.Instrument.OnReceiveCompleteHandler(RebounderBLL_ImportCompleteEvent);
                RebounderBLL.ImportCompleteEvent += new Gartatia.Rebounder.DataAccess.Instrument.OnReceiveCompleteHandler(RebounderBLL_ImportCompleteEvent);
                Project project = this.GetObjectFromUI();
                frmImportPart frm = new frmImportPart();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // An OK result with no selected parts still reports success and rebinds the
                    // tree, without importing anything.
                    if (frm.SelectedParts != null && frm.SelectedParts.Count > 0)
                    {
                        // Each ImportCompleteEvent moves the bar forward by one, so with 3
                        // selected parts the bar is full after 3 events.
                        barProgress.Properties.Maximum = frm.SelectedParts.Count;
                        barProgress.Visible = true;
                        // GetParentNodeId finds or adds the part named after the instrument's
                        // serial number in project.PartTrees, and the imported parts are placed
                        // under its ID.
                        RebounderBLL.ImportParts(project, frm.SelectedParts, GetParentNodeId(project));
                    }
                    UIHelper.ShowMessage("MSG_Info_ImportSuccess");
                }
                // This also runs when the dialog is cancelled. In that case the tree is rebound
                // from the project GetObjectFromUI built, with IDs already renumbered.
                BindingPartTree(project);
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
                UIHelper.ShowMessage(UIHelper.LoclalizeString ("MSG_Error_ImportFail") + eApplication.Message, MessageBoxIcon.Error);
            }
            finally
            {
                this.tbiImport.Enabled = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.barProgress.Visible = false;
            }
        }

        /// <summary>
        /// Progress callback for the import, one step per event. Refresh repaints the bar at once,
        /// so each step shows while the click handler is still running.
        /// </summary>
        void RebounderBLL_ImportCompleteEvent()
        {
            barProgress.Position += 1;
            barProgress.Refresh();
        }

        private void gvSystemSettings_DoubleClick(object sender, EventArgs e)
        {
            // Switches to the rebound tab.
            tcMain.SelectedTabPage = tpRebound;
        }

        /// <summary>
        /// Adds a part record under the focused node. It gets the localized text for New Part as
        /// its name and the current project's Id when that Id is positive. When nothing is focused,
        /// ParentID is left unset.
        /// </summary>
        private void tbiAddPart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                PartTree partTree = new PartTree();
                partTree.Name = UIHelper.LoclalizeString("New Part");

                if (GlobalVariables.CurrentProject.Id > 0)
                    partTree.ProjectId = GlobalVariables.CurrentProject.Id;

                if (this.treParts.FocusedNode != null)
                {
                    // The new record's ParentID is the focused record's ID, which makes the new
                    // part a child of the focused node.
                    PartTree parentPartTree = (PartTree)this.treParts.GetDataRecordByNode(this.treParts.FocusedNode);
                    if (parentPartTree != null && parentPartTree.ID > 0)
                    {
                        partTree.ParentID = parentPartTree.ID;
                    }
                    else
                    {
                        if (GlobalVariables.CurrentProject.Id > 0) parentPartTree.ProjectId = GlobalVariables.CurrentProject.Id;
                        partTree.ParentID = parentPartTree.ID ;
                    }
                }

                // A null ProjectId becomes 0, so the new record never carries null there.
                partTree.ProjectId = partTree.ProjectId == null ? 0 : partTree.ProjectId;

                BindingList<PartTree> partTrees = this.treParts.DataSource as BindingList<PartTree>;
                partTrees.Add(partTree);
                // The ID is one past the largest ID in the list, so it stays unique after a
                // delete. ResetPartTreeIds renumbers all parts when the project is read for saving.
                partTree.ID = partTrees.Max(p => p.ID) + 1;
                // The data source is assigned again after the ID change so the tree rebuilds from
                // the list, including the new record.
                this.treParts.DataSource = partTrees;

                if (this.treParts.FocusedNode != null)
                {
                    // Expands the focused node so the newly added child is visible.
                    this.treParts.FocusedNode.ExpandAll();
                }

                Logger.Log.Write(Severity.Success, UIHelper.LoclalizeString("MSG_Info_AddPartSuccess"));

            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// The order matters. The measure shown in the grids still belongs to e.OldNode, so it is
        /// written back into that node's record before BindingMeasure loads the new part's measure.
        /// Doing these two steps the other way round would give the old part the new part's values.
        /// </summary>
        private void treParts_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                AssociateMeasureToPartTree(e.OldNode);
                if (this.treParts.FocusedNode != null)
                {
                    this.tbiAddPart.Enabled = true;
                    this.tbiDeletePart.Enabled = true;
                    PartTree partTree = this.treParts.GetDataRecordByNode(this.treParts.FocusedNode) as PartTree;
                    if (partTree != null)
                    {
                        // The focused part is published through GlobalVariables.CurrentPartTree;
                        // gvRebounds_InitNewRow reads its measure Id from there.
                        GlobalVariables.CurrentPartTree = partTree;
                        this.BindingMeasure(partTree);
                        if (partTree != null && partTree.Measure != null)
                        {
                            // tbiWriteCurve is enabled only after a successful connect, and is off
                            // while a write is running. So when offline, the curve grid follows
                            // the focused part's instrument model; when online, it keeps the
                            // connected model's curves.
                            if (!this.tbiWriteCurve.Enabled)
                            {
                                this.BindingStrengthCurve(partTree.Measure.InstrumentModel);
                            }
                        }
                    }
                }
                else
                {
                    // With no focused node there is no parent for a new part and nothing to
                    // delete, so both buttons are off.
                    this.tbiAddPart.Enabled = false;
                    this.tbiDeletePart.Enabled = false;
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Removes a node and its subtree depth first, children before their parent. Children are
        /// visited from last to first, so deleting one does not shift the positions of those still
        /// to be visited. A node whose record has ParentID 0, which is the root BindingPartTree
        /// creates, is kept, but its children are still removed. A node with no PartTree record is
        /// kept too.
        /// </summary>
        private void DeletePartTree(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (node == null) return;
            if (node.HasChildren)
            {
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                {
                    this.DeletePartTree(node.Nodes[i]);
                }
            }
            PartTree part = this.treParts.GetDataRecordByNode(node) as PartTree;
            if (part != null && part.ParentID != 0)
            {
                this.treParts.DeleteNode(node);
            }

        }

        /// <summary>
        /// Deletes the focused node and its descendants after a Yes answer. When the focused node
        /// is the root, only its children are removed.
        /// </summary>
        private void tbiDeletePart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (this.treParts.FocusedNode != null)
                {
                    if (UIHelper.ShowMessage("MSG_Info_DeletePart", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.DeletePartTree(this.treParts.FocusedNode);
                    }
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Reads curves of the selected curve type from the instrument, passing in the current
        /// curve list, and binds the result returned by ReadCurve. The button is off during the
        /// read, and the progress bar is hidden again in finally.
        /// </summary>
        private void tbiReadCurve_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.tbiReadCurve.Enabled = false;

                BindingList<StrengthCurve> curves = this.gcStrengthCurves.DataSource as BindingList<StrengthCurve>;

                Cursor.Current = Cursors.WaitCursor;
                this.barProgress.Position = 0;
                this.barProgress.Properties.Minimum = 0;
                // Each ReadCurveCompleteEvent adds 2 to the position. With a CurveValueCount of
                // 40, the bar is full after 20 events.
                this.barProgress.Properties.Maximum = RebounderBLL.CurveValueCount;
                this.barProgress.Visible = true;

                RebounderBLL.ReadCurveCompleteEvent -= new Gartatia.Rebounder.DataAccess.Instrument.OnReceiveCompleteHandler(RebounderBLL_ReadCurveCompleteEvent);
                RebounderBLL.ReadCurveCompleteEvent += new Gartatia.Rebounder.DataAccess.Instrument.OnReceiveCompleteHandler(RebounderBLL_ReadCurveCompleteEvent);
                // SelectedIndex is -1 when the combo has no selection, and it is passed on
                // unchanged. For models other than HT225D the combo is hidden but still keeps its
                // last index.
                this.BindingStrengthCurve(RebounderBLL.ReadCurve(curves, this.cboCurveType.SelectedIndex));

                UIHelper.ShowMessage("MSG_Info_ReadCurveSuccess");

                // RefreshData redraws the rows after the rebind.
                this.gvStrengthCurves.RefreshData();
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                this.tbiReadCurve.Enabled = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.barProgress.Visible = false;
            }
        }

        void RebounderBLL_ReadCurveCompleteEvent()
        {
            barProgress.Position += 2;
            barProgress.Refresh();
        }

        /// <summary>
        /// Writes the curve grid to the instrument for the selected curve type, with the button
        /// disabled until finally.
        /// </summary>
        private void tbiWriteCurve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.tbiWriteCurve.Enabled = false;
                // Both the editor and the current row are committed before the list is read, so a
                // value that is still being typed is written too.
                this.gvStrengthCurves.PostEditor();
                this.gvStrengthCurves.UpdateCurrentRow();
                BindingList<StrengthCurve> curves = this.gcStrengthCurves.DataSource as BindingList<StrengthCurve>;

                barProgress.Position = 0;
                barProgress.Properties.Minimum = 0;
                barProgress.Properties.Maximum = RebounderBLL.CurveValueCount;
                barProgress.Visible = true;

                RebounderBLL.WriteCurveCompleteEvent -= new Gartatia.Rebounder.DataAccess.Instrument.OnReceiveCompleteHandler(RebounderBLL_WriteCurveCompleteEvent);
                RebounderBLL.WriteCurveCompleteEvent += new Gartatia.Rebounder.DataAccess.Instrument.OnReceiveCompleteHandler(RebounderBLL_WriteCurveCompleteEvent);
                // Only a true result shows the success message; a false result produces no message
                // here.
                if (RebounderBLL.WriteCurve(curves, this.cboCurveType.SelectedIndex))
                    UIHelper.ShowMessage("MSG_Info_WriteCurveSuccess");
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                this.tbiWriteCurve.Enabled = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.barProgress.Visible = false;
            }
        }

        /// <summary>
        /// Progress callback for the write, two steps per event, the same as for the read.
        /// </summary>
        void RebounderBLL_WriteCurveCompleteEvent()
        {
            barProgress.Position += 2;
            barProgress.Refresh();
        }

        /// <summary>
        /// Exports the curve grid as it is displayed, with its visible columns and captions, to an
        /// .xls file. Success is written to the log rather than shown in a message.
        /// </summary>
        private void tbiExportCurve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                // dlgSave is shared with Save As and Export. Each of those handlers sets Filter,
                // DefaultExt and FileName itself before showing the dialog.
                dlgSave.Filter = "Excel File(*.xls)|";
                dlgSave.DefaultExt = "xls";
                dlgSave.FileName = "StrengthCurve.xls";
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    this.gvStrengthCurves.ExportToXls(dlgSave.FileName);

                    Logger.Log.Write(Severity.Success, UIHelper.LoclalizeString ("MSG_Info_ExportCurve") + dlgSave.FileName);

                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Imports curve values from a file into the bound curve list. dlgOpen is shared with
        /// tbiOpen_ItemClick, which sets its Filter to xml. This handler sets neither Filter nor
        /// DefaultExt, so the dialog opens with whatever settings were applied last; before any
        /// Open that is the designer's xls DefaultExt.
        /// </summary>
        private void tbiImportCurve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (this.dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    BindingList<StrengthCurve> curves = this.gcStrengthCurves.DataSource as BindingList<StrengthCurve>;

                    // The visible column captions from GetColumnNames are passed together with the
                    // bound list. No rebind follows, only RefreshData on the grid.
                    if (RebounderBLL.ImportCurve(this.dlgOpen.FileName, this.GetColumnNames(this.gvStrengthCurves), curves))
                    {
                        UIHelper.ShowMessage("MSG_Info_ImportCurveSuccess");
                        this.gvStrengthCurves.RefreshData();
                    }
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Prints the focused part, but only when it has a measure. PrintPreview gets a null path
        /// here and a file path in tbiExport_ItemClick. Every error is logged, but one is shown
        /// only when its message mentions the Excel interop assembly.
        /// </summary>
        private void tbiPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (this.treParts.FocusedNode != null)
                {
                    PartTree part = (PartTree)this.treParts.GetDataRecordByNode(this.treParts.FocusedNode);
                    // GetObjectFromUI commits pending edits and renumbers IDs, so the project
                    // passed to PrintPreview matches the screen.
                    Project project = GetObjectFromUI();
                    if (part != null && part.Measure != null)
                    {
                        RebounderBLL.PrintPreview(project, part, null);
                    }
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
                if (eApplication.Message.Contains("Microsoft.Office.Interop.Excel"))
                {
                    UIHelper.ShowMessage(UIHelper.LoclalizeString("MSG_Error_Excel") + " \n" + eApplication.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Exports the focused part's report to an .xls file through the same PrintPreview call
        /// used for printing, this time with a path. Nothing happens when no node is focused or the
        /// part has no measure.
        /// </summary>
        private void tbiExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (this.treParts.FocusedNode != null)
                {
                    PartTree part = (PartTree)this.treParts.GetDataRecordByNode(this.treParts.FocusedNode);
                    Project project = GetObjectFromUI();
                    if (part != null && part.Measure != null)
                    {
                        dlgSave.Filter = "Excel(*.xls)|";
                        dlgSave.DefaultExt = "xls";
                        // The proposed name is the part name, then today's date as yyyyMMdd, then
                        // .xls; a part named Beam gives Beam, eight digits, and .xls.
                        dlgSave.FileName = part.Name + System.DateTime.Now.ToString("yyyyMMdd") + ".xls";
                        if (dlgSave.ShowDialog() == DialogResult.OK)
                        {
                            RebounderBLL.PrintPreview(project, part, dlgSave.FileName);
                            UIHelper.ShowMessage("MSG_Info_ExportSuccess");
                        }
                    }
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
                if (eApplication.Message.Contains("Microsoft.Office.Interop.Excel"))
                {
                    UIHelper.ShowMessage(UIHelper.LoclalizeString("MSG_Error_Excel") + " \n" + eApplication.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void bbiExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The File menu's Export entry runs the toolbar Export path.
            this.tbiExport_ItemClick(null, null);
        }

        /// <summary>
        /// Rebinds the curve grid for the current instrument model using the newly selected curve
        /// type. LoadData setting SelectedIndex can also end up here.
        /// </summary>
        private void cboCurveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                this.BindingStrengthCurve();
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region LanguageChanged

        /// <summary>
        /// Changes the UI language. The clicked index is compared with two Languages values to
        /// choose a culture; any other index falls back to en-US.
        /// </summary>
        private void bliLanguages_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Layout is suspended while every control is relocalized and resumed in finally,
                // so the form is laid out once at the end.
                this.SuspendLayout();

                string cultureName = "en-US";
                // GetHashCode on an int-backed enum returns its numeric value. The order of the
                // entries added in InitControl therefore has to match these enum values.
                if (e.Index == Languages.Chinese.GetHashCode())
                {
                    cultureName = "zh-CN";
                }
                else if (e.Index == Languages.German.GetHashCode())
                {
                    cultureName = "ru-ru";
                }
                else
                {
                    cultureName = "en-US";
                }

                // Only the current thread's UI culture changes. Localize and the LoclalizeString
                // calls that follow run after this point and so use the new culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultureName);
                // Saving the choice has its own try, so a failed write is logged and the screen is
                // still relocalized.
                try
                {
                    GlobalVariables.Config.Language = cultureName;
                    GlobalVariables.Config.Save();
                }
                catch (Exception eApplication)
                {
                    Logger.Log.Write(Severity.Error, eApplication.ToString());
                }

                Localize();

                // The factory's cache is cleared after relocalizing, so lookup editors created
                // later are built again rather than reused from before the change.
                BindingControlFactory.ClearCache();
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                this.ResumeLayout(true);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region File

        private void tbiNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // ClearControl drops all bound data and reloads the default project.
                this.ClearControl();
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a project XML file, starting in the application folder.
        /// </summary>
        private void tbiOpen_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                dlgOpen.Filter = "Xml File(*.xml)|";
                dlgOpen.DefaultExt = "xml";
                dlgOpen.InitialDirectory = GlobalVariables.ApplicationFolder;
                if (this.dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    // LoadData replaces every grid and the tree with the loaded project. The path
                    // is recorded only after loading succeeds, and Save As then proposes it.
                    LoadData(Project.Load(this.dlgOpen.FileName));
                    GlobalVariables.Config.LastSavedFileName = this.dlgOpen.FileName ;
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region Windows

        /// <summary>
        /// The menu check drives the panel: checked means Visible, unchecked means Hidden.
        /// </summary>
        private void bciShowNavigateBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (this.bciShowNavigateBar.Checked)
                this.dpNavigate.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            else
                this.dpNavigate.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }

        private void bciShowInformationBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (this.bciShowInformationBar.Checked)
                this.dpInformation.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            else
                this.dpInformation.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
        }

        private void bciShowSummaryBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (this.bciShowSummaryBar.Checked)
                this.dpSummary.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            else
                this.dpSummary.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

        }
        /// <summary>
        /// Closing a panel with its own close button unchecks the matching menu item. That fires
        /// CheckedChanged, which sets the already closed panel to Hidden, so the menu and the panel
        /// stay in step.
        /// </summary>
        private void dpNavigate_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            this.bciShowNavigateBar.Checked = false;
        }

        private void dpSummary_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            this.bciShowSummaryBar.Checked = false;
        }

        private void dpInformation_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            this.bciShowInformationBar.Checked = false;
        }

        #endregion

        #endregion

        #region Methods

        #region Form

        /// <summary>
        /// Startup setup of controls, run once from the Load handler before any data is bound.
        /// </summary>
        private void InitControl()
        {
            // The entry order matters: index 0 and index 1 are compared with Languages values in
            // bliLanguages_ListItemClick.
            this.bliLanguages.Strings.Add(UIHelper.LoclalizeString("Languages_en"));
            this.bliLanguages.Strings.Add(UIHelper.LoclalizeString("Languages_zh_Hans"));

            // The saved skin is applied early. Localize runs last, so every control configured
            // above gets localized text, tooltips and status captions.
            this.LoadSkins(GlobalVariables.Config.SkinIndex);

            InitControlProperty();
            UIHelper.InitGridView(gvRebounds);
            UIHelper.InitGridView(gvStrengthCurves);

            Localize();
        }

        /// <summary>
        /// Indices 0 to 3 pick a named skin from bliSkins, whose designer entries start with
        /// Caramel, The Asphalt World, Liquid Sky and Money Twins. Index 4 switches to the
        /// Office2003 style and 5 to Style3D. A negative index throws inside Strings and is logged
        /// as a warning. An index above 5 changes no style but still sets DataIndex.
        /// </summary>
        private void LoadSkins(int iIndex)
        {
            try
            {
                if (iIndex < 4)
                {
                    this.DefaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
                    // The style is set to Skin first, so the SkinName from the list takes effect.
                    this.DefaultLookAndFeel.LookAndFeel.SkinName = this.bliSkins.Strings[iIndex];
                }
                else if (iIndex == 4)
                {
                    this.DefaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
                }
                else if (iIndex == 5)
                {
                    this.DefaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
                }

                // DataIndex marks the chosen entry, which shows as a check because ShowChecks is
                // on in the designer.
                this.bliSkins.DataIndex = iIndex;
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Warning, eApplication.ToString());
            }
        }

        private void InitControlProperty()
        {
            // The statistic report tab is hidden, and the rebound tab is preselected instead of
            // the designer's system-setting tab.
            this.tpStatisticReport.PageVisible = false;
            this.tcMain.SelectedTabPage = tpRebound;

            // AutoSize None makes the fixed Width of 150 below take effect for each of these five
            // status items.
            this.bsiConnectionStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bsiInstrumentModel.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bsiSerialNumber.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bsiPartCount.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bsiFunction.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;

            this.bsiConnectionStatus.Width = 150;
            this.bsiInstrumentModel.Width = 150;
            this.bsiSerialNumber.Width = 150;
            this.bsiPartCount.Width = 150;
            this.bsiFunction.Width = 150;

            // The form starts in the offline button state; tbiConnect_ItemClick and
            // tbiDisconnect_ItemClick switch it later.
            this.tbiConnect.Enabled = true;
            this.tbiDisconnect.Enabled = false;
            this.tbiImport.Enabled = false;

            this.tbiWriteCurve.Enabled = false;
            this.tbiReadCurve.Enabled = false;


            this.gvStrengthCurves.GroupPanelText = "";
            // With ColumnAutoWidth off, the rebound grid keeps each column's width and scrolls
            // sideways instead of squeezing up to 16 point columns into the view.
            this.gvRebounds.OptionsView.ColumnAutoWidth = false;
            // The project grid shows one record at a time, which fits BindingProjects binding a
            // one-item list.
            vgcProjects.LayoutStyle = LayoutViewStyle.SingleRecordView;

        }

        /// <summary>
        /// Runs at startup and on every language change. It ends with RefreshStatusBar so the
        /// status captions also use the current language.
        /// </summary>
        private void Localize()
        {
            UIHelper.Localize(this);
            UIHelper.Localize(this.barManager);
            UIHelper.Localize(this.vgcProjects,this.Name);
            UIHelper.Localize(this.gvRebounds,this.Name);
            UIHelper.Localize(this.gvStrengthCurves,this.Name );
            UIHelper.Localize(this.vgcItems,this.Name);
            UIHelper.Localize(this.treParts,this.Name);

            InitToolTip();

            RefreshStatusBar();
        }

        /// <summary>
        /// The status reads Connected only when CurrentInstrumentInfo has a non-empty
        /// InstrumentModel. The empty catch means any exception, for example CurrentInstrumentInfo
        /// or CurrentProject being null when its line is reached, ends the update silently and
        /// leaves the later captions unchanged.
        /// </summary>
        private void RefreshStatusBar()
        {
            try
            {
                string strConnectionStatus = UIHelper.LoclalizeString("Disconnect");
                if (GlobalVariables.CurrentInstrumentInfo != null && !string.IsNullOrEmpty(GlobalVariables.CurrentInstrumentInfo.InstrumentModel))
                    strConnectionStatus = UIHelper.LoclalizeString("Connected");
                this.bsiConnectionStatus.Caption = UIHelper.LoclalizeString("Status:") + strConnectionStatus;
                this.bsiInstrumentModel.Caption = UIHelper.LoclalizeString("Model:") + RebounderBLL.GetInstrumentModel();
                this.bsiSerialNumber.Caption = UIHelper.LoclalizeString("Serial Number:") + GlobalVariables.CurrentInstrumentInfo.SerialNumber;
                this.bsiPartCount.Caption = UIHelper.LoclalizeString("Part Count:") + GlobalVariables.CurrentInstrumentInfo.PartCount.ToString();
                this.bsiFunction.Caption = UIHelper.LoclalizeString("Project:") + GlobalVariables.CurrentProject.Name;
                this.bsiCopyRight.Caption = string.Empty;
            }
            catch { }
        }

        /// <summary>
        /// Called from Localize, so the tooltip keys are resolved again after each language change.
        /// </summary>
        private void InitToolTip()
        {
            UIHelper.SetToolTip(this.tbiSave, "frmContainer_tbiSave_Tooltip");
            UIHelper.SetToolTip(this.tbiPrint, "frmContainer_tbiPrint_Tooltip");
            UIHelper.SetToolTip(this.tbiDelete, "frmContainer_tbiDelete_Tooltip");
            UIHelper.SetToolTip(this.tbiAddPart, "frmContainer_tbiAddPart_Tooltip");
            UIHelper.SetToolTip(this.tbiDeletePart, "frmContainer_tbiDeletePart_Tooltip");
            UIHelper.SetToolTip(this.tbiConnect, "frmContainer_tbiConnect_Tooltip");
            UIHelper.SetToolTip(this.tbiDisconnect, "frmContainer_tbiDisconnect_Tooltip");
            UIHelper.SetToolTip(this.tbiImport, "frmContainer_tbiImport_Tooltip");
            UIHelper.SetToolTip(this.tbiImportCurve, "frmContainer_tbiImportCurve_Tooltip");
            UIHelper.SetToolTip(this.tbiExportCurve, "frmContainer_tbiExportCurve_Tooltip");
            UIHelper.SetToolTip(this.tbiReadCurve, "frmContainer_tbiReadCurve_Tooltip");
            UIHelper.SetToolTip(this.tbiWriteCurve, "frmContainer_tbiWriteCurve_Tooltip");
        }

        #endregion

        #region Data

        /// <summary>
        /// Loads the default project with the parameterless Project.Load. Used at startup and by
        /// ClearControl.
        /// </summary>
        private void LoadData()
        {
            LoadData(Project.Load());
        }

        /// <summary>
        /// Binds the project grid and the part tree, rebuilds the curve type combo, picks its
        /// starting index and binds the curves. It then publishes the project as
        /// GlobalVariables.CurrentProject, so handlers raised during binding, such as the tree's
        /// focus change, still see the previous project.
        /// </summary>
        private void LoadData(Project project)
        {
            BindingProjects(UIHelper.ObjectToBindingList<Project>(project));
            BindingPartTree(project);

            // The combo is rebuilt from the CurveType names in declaration order. An item's index
            // is what BindingStrengthCurve and the curve read and write calls take as the curve
            // type.
            this.cboCurveType.Properties.Items.Clear();
            foreach (string str in Enum.GetNames(typeof(CurveType)))
            {
                this.cboCurveType.Properties.Items.Add(str);
            }

            // HT225D starts on the Regional curve type, index 2, when the combo has more than two
            // entries; every other model starts on 0. The entries are the CurveType names in
            // declaration order.
            if (this.cboCurveType.Properties.Items.Count > 2 && RebounderBLL.GetCurrentInstrumentModel() == InstrumentModel.HT225D.ToString())
            {
                this.cboCurveType.SelectedIndex = (int)CurveType.Regional;
            }
            else
            {
                this.cboCurveType.SelectedIndex = 0;
            }


            // Called explicitly because setting SelectedIndex to the value it already has may
            // raise no change event, and then cboCurveType_SelectedIndexChanged would not rebind
            // the curves.
            this.BindingStrengthCurve();

            GlobalVariables.CurrentProject = project;

        }

        /// <summary>
        /// Shows the project as a one-record list in the vertical grid, then sets the visible rows
        /// and localizes their captions.
        /// </summary>
        private void BindingProjects(BindingList<Project> projects)
        {
            this.vgcProjects.DataSource = projects;
            UIHelper.SetVisiableColumns(vgcProjects, typeof(Project));
            UIHelper.Localize(vgcProjects,this.Name );

        }

        #region BindingPartTree

        /// <summary>
        /// A project without parts gets a root record with ID 1, ParentID 0 and the project's name.
        /// It is added to project.PartTrees itself, so the tree is never empty, and DeletePartTree
        /// recognizes this root by its ParentID of 0.
        /// </summary>
        public void BindingPartTree(Project project)
        {
            if (project.PartTrees.Count == 0)
            {
                PartTree partTree = new PartTree();
                partTree.ProjectId = project.Id;
                partTree.ID = 1;
                partTree.ParentID = 0;
                partTree.Name = project.Name;
                project.PartTrees.Add(partTree);
            }

            // The tree is bound to a binding list made from the project's parts.
            // tbiAddPart_ItemClick and GetPartTrees expect the DataSource to be a BindingList of
            // PartTree.
            this.treParts.DataSource = UIHelper.ToBindingList<PartTree>(project.PartTrees);
            this.treParts.ExpandAll();

            // Only the Name column stays visible; ID, ParentID and every other field column are
            // hidden.
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in this.treParts.Columns)
            {
                switch (col.FieldName)
                {
                    case "Name":
                        col.Visible = true;
                        break;
                    default:
                        col.Visible = false;
                        break;
                }
            }

            // Focusing the first node raises treParts_FocusedNodeChanged, which binds that part's
            // measure into the item and rebound grids.
            if (this.treParts.FocusedNode == null && this.treParts.Nodes.Count > 0)
            {
                this.treParts.FocusedNode = this.treParts.Nodes[0];
            }

            UIHelper.Localize(this.treParts,this.Name );
        }

        #endregion

        #region BindingStrengthCurve

        /// <summary>
        /// Binds curves for the model RebounderBLL reports, which is the connected instrument's
        /// model when online.
        /// </summary>
        private void BindingStrengthCurve()
        {
            this.BindingStrengthCurve(RebounderBLL.GetCurrentInstrumentModel());
        }

        /// <summary>
        /// HT225D is the only model with a selectable curve type. For it, the combo and its label
        /// are shown and the type is the selected index, or Regional when nothing is selected (-1).
        /// For every other model both are hidden and a null type goes to GetCurveBindingList.
        /// </summary>
        private void BindingStrengthCurve(string instrumentModel)
        {
            int? nCurveType = null;
            if (instrumentModel == InstrumentModel.HT225D.ToString())
            {
                this.cboCurveType.Visible = true;
                this.lblCurveType.Visible = true;
                if (this.cboCurveType.SelectedIndex >= 0)
                    nCurveType = this.cboCurveType.SelectedIndex;
                else
                    nCurveType = (int)CurveType.Regional;
            }
            else
            {
                this.cboCurveType.Visible = false;
                this.lblCurveType.Visible = false;
                nCurveType = null;
            }

            this.BindingStrengthCurve(RebounderBLL.GetCurveBindingList(instrumentModel, nCurveType));
        }

        /// <summary>
        /// Binds a curve list and lays out the curve columns. The model that decides the layout
        /// comes from the first curve when it names one, and otherwise from the connected
        /// instrument, so curves stored for another model keep their own layout.
        /// </summary>
        private void BindingStrengthCurve(BindingList<StrengthCurve> curves)
        {
            this.gcStrengthCurves.DataSource = UIHelper.ToBindingList<StrengthCurve>(curves);
            UIHelper.SetVisiableColumns(gvStrengthCurves, typeof(StrengthCurve));
            // Rebound stays read-only, so only the Curve columns can be edited. InstrumentModel
            // and CurveType are hidden; the layout below uses the first row's model.
            this.gvStrengthCurves.Columns.ColumnByFieldName("Rebound").OptionsColumn.AllowEdit = false;
            this.gvStrengthCurves.Columns.ColumnByFieldName("InstrumentModel").Visible = false;
            this.gvStrengthCurves.Columns.ColumnByFieldName("CurveType").Visible = false;

            UIHelper.Localize(gvStrengthCurves,this.Name );


            string instrumentModel = RebounderBLL.GetCurrentInstrumentModel();
            if (curves != null && curves.Count > 0 && !string.IsNullOrEmpty(curves[0].InstrumentModel))
            {
                instrumentModel = curves[0].InstrumentModel;
            }

            if (instrumentModel == InstrumentModel.HT225D.ToString())
            {
                // HT225D shows Curve1 to Curve13, captioned in 0.5 mm steps: Curve1 is 0.0mm,
                // Curve3 is 1.0mm and Curve13 is 6.0mm, with the decimal separator following the
                // culture. VisibleIndex i + 1 places Curve1 at position 2.
                for (int i = 1; i <= 13; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = this.gvStrengthCurves.Columns.ColumnByFieldName("Curve" + i.ToString());
                    if (col != null)
                    {
                        col.VisibleIndex = i + 1;
                        col.Visible = true;
                        col.Caption = ((i - 1) * 0.5).ToString("n1") + "mm";
                    }
                }

                for (int i = 14; i <= 19; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = this.gvStrengthCurves.Columns.ColumnByFieldName("Curve" + i.ToString());
                    col.Visible = false;
                }
            }
            else if (instrumentModel == InstrumentModel.HT20D.ToString())
            {
                // HT20D shows all 19 curve columns, captioned T1 to T19.
                for (int i = 1; i <= 19; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = this.gvStrengthCurves.Columns.ColumnByFieldName("Curve" + i.ToString());
                    if (col != null)
                    {
                        col.VisibleIndex = i + 1;
                        col.Visible = true;
                        col.Caption = "T" + i.ToString();
                    }
                }
            }
            else if (instrumentModel == InstrumentModel.HT224D.ToString())
            {
                // HT224D shows five angle columns in 45° steps: Curve1 is α -90°, Curve2 α -45°,
                // Curve3 α 0°, Curve4 α 45° and Curve5 α 90°. Curve6 to Curve19 are hidden.
                for (int i = 1; i <= 5; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = this.gvStrengthCurves.Columns.ColumnByFieldName("Curve" + i.ToString());
                    if (col != null)
                    {
                        col.VisibleIndex = i + 1;
                        col.Visible = true;
                        col.Caption = "α " + (-90 + (i - 1) * 45).ToString() + "°";
                    }
                }

                for (int i = 6; i <= 19; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = this.gvStrengthCurves.Columns.ColumnByFieldName("Curve" + i.ToString());
                    col.Visible = false;
                }
            }
            else
            {
                // Any other model shows six columns captioned M1 to M6 and hides Curve7 to
                // Curve19.
                for (int i = 1; i <= 6; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = this.gvStrengthCurves.Columns.ColumnByFieldName("Curve" + i.ToString());
                    if (col != null)
                    {
                        col.VisibleIndex = i + 1;
                        col.Visible = true;
                        col.Caption = "M" + i.ToString();
                    }
                }

                for (int i = 7; i <= 19; i++)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = this.gvStrengthCurves.Columns.ColumnByFieldName("Curve" + i.ToString());
                    col.Visible = false;
                }
            }

        }

        #endregion

        #region BindingMeasure

        /// <summary>
        /// Shows tree.Measure in the item grid and its details in the rebound grid, adjusting rows,
        /// captions and lookups to the measure's instrument model. Returns at once for a null tree.
        /// </summary>
        public void BindingMeasure(PartTree tree)
        {
            if (tree == null) return;
            // A measure that is not yet linked is linked before it is displayed; the Linked flag
            // keeps this to one Link call per measure.
            if (!tree.Measure.Linked) tree.Measure.Link();

            // An empty unit, or the text 0, is replaced by Mpa so the unit lookup and the strength
            // caption always have a value to show.
            if (string.IsNullOrEmpty(tree.Measure.MeasureUnit) || tree.Measure.MeasureUnit == "0")
                tree.Measure.MeasureUnit = MeasureUnit.Mpa.ToString();

            this.vgcItems.DataSource = UIHelper.ObjectToBindingList<Measure>(tree.Measure);
            UIHelper.SetVisiableColumns(vgcItems, typeof(Measure));
            UIHelper.Localize(vgcItems,this.Name );
            // A new lookup repository item is created on every bind. The handler is removed and
            // then added on that item, so it holds exactly one subscription.
            riLookup = BindingControlFactory.CreateBindingLookupTable(this.vgcItems, vgcItems.Rows.GetRowByFieldName("MeasureUnit"), GlobalVariables.LookupTables.MeasureUnit);
            this.riLookup.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(RiLookup_EditValueChanging);
            this.riLookup.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(RiLookup_EditValueChanging);

            if (this.vgcItems.Rows.GetRowByFieldName("PartTreeID") != null)
            {
                this.vgcItems.Rows.GetRowByFieldName("PartTreeID").Visible = false;
            }
            // HT225D, HT224D, HT75W and the fallback all hide MortarType and give its row the
            // CurveType lookup; only HT20D shows MortarType, with the MortarType lookup. The
            // fallback also captions CompressiveStrength as Avg Grade, without a unit.
            if (tree.Measure.InstrumentModel == InstrumentModel.HT225D.ToString() || tree.Measure.InstrumentModel == InstrumentModel.HT224D.ToString())
            {
                this.vgcItems.Rows.GetRowByFieldName("CompressiveStrength").Properties.Caption = UIHelper.LoclalizeString("Compressive Strength") + tree.Measure.MeasureUnit;
                this.vgcItems.Rows.GetRowByFieldName("StandardDeviation").Properties.Caption = UIHelper.LoclalizeString("Standard Deviation");
                this.vgcItems.Rows.GetRowByFieldName("MortarType").Visible = false;
                BindingControlFactory.CreateBindingLookupTable(this.vgcItems, vgcItems.Rows.GetRowByFieldName("MortarType"), GlobalVariables.LookupTables.CurveType);
            }
            else if (tree.Measure.InstrumentModel == InstrumentModel.HT20D.ToString())
            {
                this.vgcItems.Rows.GetRowByFieldName("CompressiveStrength").Properties.Caption = UIHelper.LoclalizeString("Compressive Strength") + tree.Measure.MeasureUnit;
                this.vgcItems.Rows.GetRowByFieldName("StandardDeviation").Properties.Caption = UIHelper.LoclalizeString("Standard Deviation");
                this.vgcItems.Rows.GetRowByFieldName("MortarType").Visible = true;
                BindingControlFactory.CreateBindingLookupTable(this.vgcItems, vgcItems.Rows.GetRowByFieldName("MortarType"), GlobalVariables.LookupTables.MortarType);
            }
            else if (tree.Measure.InstrumentModel == InstrumentModel.HT75W.ToString())
            {
                this.vgcItems.Rows.GetRowByFieldName("CompressiveStrength").Properties.Caption = UIHelper.LoclalizeString("Compressive Strength") + tree.Measure.MeasureUnit;
                this.vgcItems.Rows.GetRowByFieldName("StandardDeviation").Properties.Caption = UIHelper.LoclalizeString("Standard Deviation");
                this.vgcItems.Rows.GetRowByFieldName("MortarType").Visible = false;
                BindingControlFactory.CreateBindingLookupTable(this.vgcItems, vgcItems.Rows.GetRowByFieldName("MortarType"), GlobalVariables.LookupTables.CurveType);
            }
            else
            {
                this.vgcItems.Rows.GetRowByFieldName("CompressiveStrength").Properties.Caption = UIHelper.LoclalizeString("Avg Grade");
                this.vgcItems.Rows.GetRowByFieldName("StandardDeviation").Properties.Caption = UIHelper.LoclalizeString("Standard Deviation");
                this.vgcItems.Rows.GetRowByFieldName("MortarType").Visible = false;
                BindingControlFactory.CreateBindingLookupTable(this.vgcItems, vgcItems.Rows.GetRowByFieldName("MortarType"), GlobalVariables.LookupTables.CurveType);
            }

            // Each of these rows is hidden only if the grid created it for the bound Measure,
            // hence the null checks.
            if (this.vgcItems.Rows.GetRowByFieldName("LowerRebound") != null)
            {
                this.vgcItems.Rows.GetRowByFieldName("LowerRebound").Visible = false;
            }

            if (this.vgcItems.Rows.GetRowByFieldName("Unknown2") != null)
            {
                this.vgcItems.Rows.GetRowByFieldName("Unknown2").Visible = false;
            }

            if (this.vgcItems.Rows.GetRowByFieldName("CurrentArea") != null)
            {
                this.vgcItems.Rows.GetRowByFieldName("CurrentArea").Visible = false;

            }

            if (this.vgcItems.Rows.GetRowByFieldName("CurrentPart") != null)
            {
                this.vgcItems.Rows.GetRowByFieldName("CurrentPart").Visible = false;
            }

            if (this.vgcItems.Rows.GetRowByFieldName("Id") != null)
            {
                this.vgcItems.Rows.GetRowByFieldName("Id").Visible = false;
            }

            // The rebound grid is bound last, because the column renumbering below depends on
            // which columns it left visible.
            this.BindingMeasureDetails(tree.Measure);

            // Renumbers the visible rebound columns 0, 1, 2 and so on in collection order, so
            // hidden columns leave no gaps; three visible columns AreaId, Point1 and Point2 become
            // 0, 1 and 2.
            int i = 0;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gvRebounds.Columns)
            {
                if (col.Visible)
                {
                    col.VisibleIndex = i++;
                }
            }

        }

        #endregion

        #region RiLookup_EditValueChanging

        /// <summary>
        /// Converts stored strength values when the unit lookup changes between Mpa and Psi, before
        /// the new unit is committed. It returns early when either value is null or is a
        /// placeholder whose text is System.Object.
        /// </summary>
        void RiLookup_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.OldValue == null || e.NewValue == null || e.OldValue.ToString() == "System.Object" || e.NewValue.ToString() == "System.Object") return;
            // Both values have to be MeasureUnit names; Enum.Parse throws for anything else, and
            // the exception leaves this handler.
            MeasureUnit oldMeasureUnit = (MeasureUnit)Enum.Parse(typeof(MeasureUnit), e.OldValue.ToString());
            MeasureUnit newMeasureUnit = (MeasureUnit)Enum.Parse(typeof(MeasureUnit), e.NewValue.ToString());
            // GetMeasureFromUI takes the measure from the item grid and attaches the details
            // currently in the rebound grid.
            Measure measure = this.GetMeasureFromUI();

            // && binds tighter than ||, so this condition reads as (HT225D in Sample mode) or any
            // HT224D. These are the same cases in which BindingMeasureDetails splits the details
            // into rebound rows and strength rows.
            if (measure.InstrumentModel == InstrumentModel.HT225D.ToString() && measure.MeasureModel == MeasureModel.Sample.GetHashCode() ||
                measure.InstrumentModel == InstrumentModel.HT224D.ToString())
            {
                if (measure.MeasureDetails != null)
                {
                    if (oldMeasureUnit == MeasureUnit.Mpa && newMeasureUnit == MeasureUnit.Psi)
                    {
                        measure.CompressiveStrength = this.ConvertMPa2PSI(measure.CompressiveStrength);
                    }
                    else if (oldMeasureUnit == MeasureUnit.Psi && newMeasureUnit == MeasureUnit.Mpa)
                    {
                        measure.CompressiveStrength = this.ConvertPSI2MPa(measure.CompressiveStrength);
                    }

                    for (int i = 0; i < measure.MeasureDetails.Count; i++)
                    {
                        if (oldMeasureUnit == MeasureUnit.Mpa && newMeasureUnit == MeasureUnit.Psi)
                        {
                            measure.MeasureDetails[i].CompressiveStrength = this.ConvertMPa2PSI(measure.MeasureDetails[i].CompressiveStrength);
                            // From index 8 onward the detail rows are the ones
                            // BindingMeasureDetails labels as Compressive Strength rows. For those
                            // rows Point1 to Point16 and AvgRebound are converted as well; rows 0
                            // to 7 only have CompressiveStrength converted.
                            if (i >= 8)
                            {
                                measure.MeasureDetails[i].Point1 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point1);
                                measure.MeasureDetails[i].Point2 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point2);
                                measure.MeasureDetails[i].Point3 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point3);
                                measure.MeasureDetails[i].Point4 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point4);
                                measure.MeasureDetails[i].Point5 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point5);
                                measure.MeasureDetails[i].Point6 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point6);
                                measure.MeasureDetails[i].Point7 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point7);
                                measure.MeasureDetails[i].Point8 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point8);
                                measure.MeasureDetails[i].Point9 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point9);
                                measure.MeasureDetails[i].Point10 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point10);
                                measure.MeasureDetails[i].Point11 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point11);
                                measure.MeasureDetails[i].Point12 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point12);
                                measure.MeasureDetails[i].Point13 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point13);
                                measure.MeasureDetails[i].Point14 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point14);
                                measure.MeasureDetails[i].Point15 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point15);
                                measure.MeasureDetails[i].Point16 = this.ConvertMPa2PSI(measure.MeasureDetails[i].Point16);
                                measure.MeasureDetails[i].AvgRebound = this.ConvertMPa2PSI(measure.MeasureDetails[i].AvgRebound);
                            }
                        }
                        else if (oldMeasureUnit == MeasureUnit.Psi && newMeasureUnit == MeasureUnit.Mpa)
                        {
                            measure.MeasureDetails[i].CompressiveStrength = this.ConvertPSI2MPa(measure.MeasureDetails[i].CompressiveStrength);
                            if (i >= 8)
                            {
                                measure.MeasureDetails[i].Point1 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point1);
                                measure.MeasureDetails[i].Point2 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point2);
                                measure.MeasureDetails[i].Point3 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point3);
                                measure.MeasureDetails[i].Point4 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point4);
                                measure.MeasureDetails[i].Point5 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point5);
                                measure.MeasureDetails[i].Point6 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point6);
                                measure.MeasureDetails[i].Point7 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point7);
                                measure.MeasureDetails[i].Point8 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point8);
                                measure.MeasureDetails[i].Point9 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point9);
                                measure.MeasureDetails[i].Point10 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point10);
                                measure.MeasureDetails[i].Point11 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point11);
                                measure.MeasureDetails[i].Point12 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point12);
                                measure.MeasureDetails[i].Point13 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point13);
                                measure.MeasureDetails[i].Point14 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point14);
                                measure.MeasureDetails[i].Point15 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point15);
                                measure.MeasureDetails[i].Point16 = this.ConvertPSI2MPa(measure.MeasureDetails[i].Point16);
                                measure.MeasureDetails[i].AvgRebound = this.ConvertPSI2MPa(measure.MeasureDetails[i].AvgRebound);
                            }
                        }
                    }
                }
            }
            else
            {
                // Other models convert only the measure's CompressiveStrength and each detail's
                // CompressiveStrength. In both branches, picking the unit that is already set
                // converts nothing.
                if (measure.MeasureDetails != null)
                {
                    if (oldMeasureUnit == MeasureUnit.Mpa && newMeasureUnit == MeasureUnit.Psi)
                    {
                        measure.CompressiveStrength = this.ConvertMPa2PSI(measure.CompressiveStrength);
                    }
                    else if (oldMeasureUnit == MeasureUnit.Psi && newMeasureUnit == MeasureUnit.Mpa)
                    {
                        measure.CompressiveStrength = this.ConvertPSI2MPa(measure.CompressiveStrength);
                    }

                    for (int i = 0; i < measure.MeasureDetails.Count; i++)
                    {
                        if (oldMeasureUnit == MeasureUnit.Mpa && newMeasureUnit == MeasureUnit.Psi)
                        {
                            measure.MeasureDetails[i].CompressiveStrength = this.ConvertMPa2PSI(measure.MeasureDetails[i].CompressiveStrength);
                        }
                        else if (oldMeasureUnit == MeasureUnit.Psi && newMeasureUnit == MeasureUnit.Mpa)
                        {
                            measure.MeasureDetails[i].CompressiveStrength = this.ConvertPSI2MPa(measure.MeasureDetails[i].CompressiveStrength);
                        }
                    }
                }
            }

            // The new unit is stored and the details are rebound to the grid. After the refresh,
            // the strength caption ends with the new unit's name.
            measure.MeasureUnit = newMeasureUnit.ToString();
            this.BindingMeasureDetails(measure);

            this.vgcItems.PostEditor();
            this.vgcItems.Refresh();
            if (this.vgcItems.Rows.GetRowByFieldName("CompressiveStrength") != null)
            {
                this.vgcItems.Rows.GetRowByFieldName("CompressiveStrength").Properties.Caption = UIHelper.LoclalizeString("Compressive Strength") + newMeasureUnit.ToString();
            }
        }

        /// <summary>
        /// Divides by _factor and rounds to one decimal; a null value passes through unchanged. For
        /// example, 4350.9 psi divided by 145.03 gives 30.0 MPa.
        /// </summary>
        private decimal? ConvertPSI2MPa(decimal? value)
        {
            if (value.HasValue)
            {
                value = value / _factor;
                value = Math.Round(value.Value, 1);
            }

            return value;
        }
        /// <summary>
        /// Multiplies by _factor and rounds to one decimal, so 30 MPa becomes 4350.9 psi. A round
        /// trip can lose the second decimal: 30.04 MPa becomes 4356.7 psi, which converts back to
        /// 30.0 MPa. Math.Round on decimal rounds exact halves to even.
        /// </summary>
        private decimal? ConvertMPa2PSI(decimal? value)
        {
            if (value.HasValue)
            {
                value = (value * _factor);
                value = Math.Round(value.Value, 1);
            }

            return value;
        }

        /// <summary>
        /// Psi per MPa; both conversions above use this one factor.
        /// </summary>
        private const decimal _factor = 145.03m;

        #endregion

        /// <summary>
        /// Binds a measure's details to the rebound grid and rebuilds its columns, grouping and
        /// lookups for the measure's model and mode. BindingMeasure calls it, and so does every
        /// unit conversion, so it begins by clearing the sort and resetting column visibility.
        /// </summary>
        public void BindingMeasureDetails(Measure measure)
        {
            this.gcRebounds.DataSource = UIHelper.ToBindingList< MeasureDetail>(measure.MeasureDetails);
            UIHelper.SetVisiableColumns(gvRebounds, typeof(MeasureDetail));
            UIHelper.Localize(this.gvRebounds,this.Name);
            this.gvRebounds.SortInfo.Clear();

            if (this.gvRebounds.Columns.ColumnByFieldName("Id") != null)
            {
                this.gvRebounds.Columns.ColumnByFieldName("Id").Visible = false;
            }

            if (this.gvRebounds.Columns.ColumnByFieldName("MeasureId") != null)
            {
                this.gvRebounds.Columns.ColumnByFieldName("MeasureId").Visible = false;
            }

            // AreaId stays visible for every model; the fallback layout below also groups by it.
            if (this.gvRebounds.Columns.ColumnByFieldName("AreaId") != null)
            {
                this.gvRebounds.Columns.ColumnByFieldName("AreaId").Visible = true;
            }

            if (this.gvRebounds.Columns.ColumnByFieldName("PositionId") != null)
            {
                this.gvRebounds.Columns.ColumnByFieldName("PositionId").Visible = false;
            }

            // The same split condition as in RiLookup_EditValueChanging: HT225D in Sample mode, or
            // HT224D.
            if (measure.InstrumentModel == InstrumentModel.HT225D.ToString() && measure.MeasureModel == MeasureModel.Sample.GetHashCode() ||
                measure.InstrumentModel == InstrumentModel.HT224D.ToString())
            {
                if (measure.MeasureDetails != null)
                {
                    for (int i = 0; i < measure.MeasureDetails.Count; i++)
                    {
                        // Rows 0 to 7 get a 1 prefix and the rest a 2 prefix. These digits make
                        // the descending sort place the strength rows (2...) before the rebound
                        // rows (1...), whatever the localized text is.
                        if (i < 8)
                        {
                            measure.MeasureDetails[i].MeasureModel = "1" + UIHelper.LoclalizeString("Simple Model Rebound");
                        }
                        else
                        {
                            measure.MeasureDetails[i].MeasureModel = "2" + UIHelper.LoclalizeString("Compressive Strength");
                        }
                    }
                }

                this.gvRebounds.SortInfo.Add(new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gvRebounds.Columns.ColumnByFieldName("MeasureModel"), DevExpress.Data.ColumnSortOrder.Descending));
                // A GroupCount of 1 groups by the first sort column, here MeasureModel, and all
                // groups are expanded.
                this.gvRebounds.GroupCount = 1;
                this.gvRebounds.ExpandAllGroups();
            }
            else
            {
                if (this.gvRebounds.Columns.ColumnByFieldName("MeasureModel") != null)
                {
                    this.gvRebounds.Columns.ColumnByFieldName("MeasureModel").Visible = false;
                }
            }

            //Display Columns
            if (measure.MeasureDetails != null && measure.MeasureDetails.Count > 0)
            {
                // Each Point column is shown only if the first detail row has that value, so the
                // whole grid follows row 0. A first row with Point1 to Point10 set hides Point11
                // to Point16, even if later rows have values there.
                this.gvRebounds.Columns["Point1"].Visible = (measure.MeasureDetails[0].Point1.HasValue);
                this.gvRebounds.Columns["Point2"].Visible = (measure.MeasureDetails[0].Point2.HasValue);
                this.gvRebounds.Columns["Point3"].Visible = (measure.MeasureDetails[0].Point3.HasValue);
                this.gvRebounds.Columns["Point4"].Visible = (measure.MeasureDetails[0].Point4.HasValue);
                this.gvRebounds.Columns["Point5"].Visible = (measure.MeasureDetails[0].Point5.HasValue);
                this.gvRebounds.Columns["Point6"].Visible = (measure.MeasureDetails[0].Point6.HasValue);
                this.gvRebounds.Columns["Point7"].Visible = (measure.MeasureDetails[0].Point7.HasValue);
                this.gvRebounds.Columns["Point8"].Visible = (measure.MeasureDetails[0].Point8.HasValue);
                this.gvRebounds.Columns["Point9"].Visible = (measure.MeasureDetails[0].Point9.HasValue);
                this.gvRebounds.Columns["Point10"].Visible = (measure.MeasureDetails[0].Point10.HasValue);
                this.gvRebounds.Columns["Point11"].Visible = (measure.MeasureDetails[0].Point11.HasValue);
                this.gvRebounds.Columns["Point12"].Visible = (measure.MeasureDetails[0].Point12.HasValue);
                this.gvRebounds.Columns["Point13"].Visible = (measure.MeasureDetails[0].Point13.HasValue);
                this.gvRebounds.Columns["Point14"].Visible = (measure.MeasureDetails[0].Point14.HasValue);
                this.gvRebounds.Columns["Point15"].Visible = (measure.MeasureDetails[0].Point15.HasValue);
                this.gvRebounds.Columns["Point16"].Visible = (measure.MeasureDetails[0].Point16.HasValue);
            }

            if (measure.InstrumentModel == InstrumentModel.HT225D.ToString())
            {
                // HT225D shows pouring surface, impact angle, carbonation depth, strength followed
                // by the unit, and pump, and gives each of these except strength a lookup editor.
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Caption = UIHelper.LoclalizeString("Pouring Surface");
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Caption = UIHelper.LoclalizeString("Impact Angle");
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Caption = UIHelper.LoclalizeString("Carbonation Depth");
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Caption = UIHelper.LoclalizeString("Compressive Strength") + measure.MeasureUnit;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Caption = UIHelper.LoclalizeString("Pump");
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Visible = true;

                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("PouringSurface"), GlobalVariables.LookupTables.PouringSurface, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle"), GlobalVariables.LookupTables.ImpactAngle);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth"), GlobalVariables.LookupTables.CarbonationDepth, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("Pump"), GlobalVariables.LookupTables.Pump);
            }
            else if (measure.InstrumentModel == InstrumentModel.HT224D.ToString())
            {
                // HT224D keeps only ImpactAngle visible among these five columns, but still
                // attaches all four lookups.
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Caption = UIHelper.LoclalizeString("Pouring Surface");
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Caption = UIHelper.LoclalizeString("Impact Angle");
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Caption = UIHelper.LoclalizeString("Carbonation Depth");
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Caption = UIHelper.LoclalizeString("Compressive Strength") + measure.MeasureUnit;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Caption = UIHelper.LoclalizeString("Pump");
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Visible = false;

                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("PouringSurface"), GlobalVariables.LookupTables.PouringSurface, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle"), GlobalVariables.LookupTables.ImpactAngle);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth"), GlobalVariables.LookupTables.CarbonationDepth, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("Pump"), GlobalVariables.LookupTables.Pump);
            }
            else if (measure.InstrumentModel == InstrumentModel.HT20D.ToString())
            {
                // HT20D uses the PouringSurface and ImpactAngle columns for humidity factors.
                // Setting ColumnEdit to null removes a lookup left over from an earlier model, so
                // both are plain edits, and carbonation depth uses the range table.
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Caption = UIHelper.LoclalizeString("Strength humidity factor");
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Caption = UIHelper.LoclalizeString("Rebond humidity factor");
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Caption = UIHelper.LoclalizeString("Carbonation Depth");
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Caption = UIHelper.LoclalizeString("Compressive Strength") + measure.MeasureUnit;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Caption = UIHelper.LoclalizeString("Pump");
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").ColumnEdit = null;
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").ColumnEdit = null;

                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth"), GlobalVariables.LookupTables.CarbonationDepthRange, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("Pump"), GlobalVariables.LookupTables.Pump);
            }
            else if (measure.InstrumentModel == InstrumentModel.HT75W.ToString())
            {
                // HT75W and the fallback both use PouringSurface for brick type and
                // CarbonationDepth with the PartGrade table. Only the fallback also sorts by
                // AreaId descending and groups by it.
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Caption = UIHelper.LoclalizeString("Brick Type");
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Visible = false;

                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("PouringSurface"), GlobalVariables.LookupTables.BrickType, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle"), GlobalVariables.LookupTables.ImpactAngle);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth"), GlobalVariables.LookupTables.PartGrade, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("Pump"), GlobalVariables.LookupTables.Pump);
            }
            else
            {
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Visible = true;
                this.gvRebounds.Columns.ColumnByFieldName("PouringSurface").Caption = UIHelper.LoclalizeString("Brick Type");
                this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("CompressiveStrength").Visible = false;
                this.gvRebounds.Columns.ColumnByFieldName("Pump").Visible = false;

                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("PouringSurface"), GlobalVariables.LookupTables.BrickType, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("ImpactAngle"), GlobalVariables.LookupTables.ImpactAngle);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("CarbonationDepth"), GlobalVariables.LookupTables.PartGrade, true);
                BindingControlFactory.CreateBindingLookupTable(this.gcRebounds, this.gvRebounds.Columns.ColumnByFieldName("Pump"), GlobalVariables.LookupTables.Pump);
                this.gvRebounds.SortInfo.Add(new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gvRebounds.Columns.ColumnByFieldName("AreaId"), DevExpress.Data.ColumnSortOrder.Descending));
                this.gvRebounds.GroupCount = 1;
            }
            // Applied after every layout branch, so all matching columns share the one-decimal
            // display.
            this.KeepOneDecimal();
        }

        /// <summary>
        /// Matches on col.Name, not FieldName. Every column whose name contains Point, Rebound or
        /// Strength is shown with the n1 format, so 32.46 is displayed as 32.5. Only the display
        /// changes; the stored value stays the same.
        /// </summary>
        private void KeepOneDecimal()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gvRebounds.Columns)
            {
                if (col.Name.Contains("Point")
                    || col.Name.Contains("Rebound")
                    || col.Name.Contains("Strength"))
                {
                    col.DisplayFormat.FormatString = "n1";
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                }
            }
        }

        /// <summary>
        /// Returns the captions of the visible columns in column-collection order, which can differ
        /// from the on-screen order. tbiImportCurve_ItemClick passes the list on to
        /// RebounderBLL.ImportCurve.
        /// </summary>
        private List<string> GetColumnNames(DevExpress.XtraGrid.Views.Grid.GridView gridview)
        {
            List<string> names = new List<string>();
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridview.Columns)
            {
                if (col.Visible)
                {
                    names.Add(col.Caption);
                }
            }
            return names;
        }

        #endregion

        #region ClearControl
        /// <summary>
        /// Clears every grid and the tree, and forgets the last file name so Save As proposes the
        /// default name again. It then reloads the default project through the parameterless
        /// LoadData.
        /// </summary>
        private void ClearControl()
        {
            this.gcRebounds.DataSource = null;
            this.vgcProjects.DataSource = null;
            this.vgcItems.DataSource = null;
            this.gcStrengthCurves.DataSource = null;
            this.treParts.DataSource = null;

            GlobalVariables.Config.LastSavedFileName = null;
            this.LoadData();
        }

        #endregion

        #region  Get objects from UI

        private List<StrengthCurve> GetCurvesFromUI()
        {
            // PostEditor commits a cell that is still being edited before the list is copied.
            this.gvStrengthCurves.PostEditor();
            List<StrengthCurve> curves = UIHelper.ToList<StrengthCurve>(gcStrengthCurves.DataSource as BindingList<StrengthCurve>);
            return curves;
        }

        /// <summary>
        /// Posts pending edits in all four editors first. It then takes the project from the
        /// project grid and replaces its PartTrees with the renumbered list from the tree.
        /// </summary>
        private Project GetObjectFromUI()
        {
            this.treParts.PostEditor();
            this.gvRebounds.PostEditor();
            this.vgcProjects.PostEditor();
            this.vgcItems.PostEditor();
            Project project = UIHelper.BindingListToObject<Project>(vgcProjects.DataSource);

            List<PartTree> trees = this.GetPartTrees();

            project.PartTrees = trees;
            return project;
        }

        private List<PartTree> GetPartTrees()
        {
            if(this.treParts.Nodes != null && this.treParts.Nodes.Count > 0)
            {
                // Only the first root node and its subtree are renumbered.
                this.ResetPartTreeIds(this.treParts.Nodes.FirstNode);
            }
            // Stores the measure on screen into the focused part before the list is copied;
            // otherwise that only happens when focus moves.
            this.AssociateMeasureToPartTree(this.treParts.FocusedNode);
            BindingList<PartTree> trees = this.treParts.DataSource as BindingList<PartTree>;
            return UIHelper.ToList<PartTree>(trees);
        }

        /// <summary>
        /// Numbers nodes depth first, each parent before its children, and sets every child's
        /// ParentID to its parent's new ID. A root A with children B and D, and C under B, becomes
        /// A=1, B=2, C=3, D=4, with B and D under 1 and C under 2.
        /// </summary>
        private void ResetPartTreeIds(DevExpress.XtraTreeList.Nodes.TreeListNode parentNode)
        {
            if (parentNode == null) return;

            //parentNode.ParentNode == null means the root node
            if (parentNode.ParentNode == null) currentId = 1;

            PartTree partTree = this.treParts.GetDataRecordByNode(parentNode) as PartTree;
            partTree.ID = currentId++;

            if (parentNode.HasChildren)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in parentNode.Nodes)
                {
                    PartTree childrenPartTree = this.treParts.GetDataRecordByNode(node) as PartTree;
                    childrenPartTree.ParentID = partTree.ID;
                    ResetPartTreeIds(node);
                }
            }

        }

        /// <summary>
        /// Uses an empty Measure when the item grid has no record, then attaches the rebound grid's
        /// details.
        /// </summary>
        private Measure GetMeasureFromUI()
        {
            BindingList<Measure> measures = vgcItems.DataSource as BindingList<Measure>;
            Measure measure = UIHelper.BindingListToObject<Measure>(measures);
            measure = measure ?? new Measure();
            measure.MeasureDetails = GetMeasureDetailsFromUI();
            return measure;
        }

        /// <summary>
        /// Stores the measure currently on screen into the node's PartTree record. A null node, or
        /// a node without a record, is skipped.
        /// </summary>
        private void AssociateMeasureToPartTree(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (node != null)
            {
                PartTree partTree = this.treParts.GetDataRecordByNode(node) as PartTree;
                if (partTree != null)
                {
                    partTree.Measure = GetMeasureFromUI();
                }
            }
        }

        /// <summary>
        /// Copies the rebound grid's bound list into a plain list.
        /// </summary>
        private List<MeasureDetail> GetMeasureDetailsFromUI()
        {
            BindingList<MeasureDetail> measureDetails = gcRebounds.DataSource as BindingList<MeasureDetail>;
            return UIHelper.ToList<MeasureDetail>(measureDetails);
        }

        private void SaveProjects()
        {
        }

        /// <summary>
        /// Returns the ID of the part named after the connected instrument's serial number. If
        /// there is none, it adds one under the first part's ID, or with ParentID 0 when the list
        /// is empty, and gives it ID count + 1: with 3 parts, the new part gets ID 4.
        /// </summary>
        private long GetParentNodeId(Project project)
        {
            List<PartTree> trees = project.PartTrees;
            long parentId;
            foreach (PartTree tree in trees)
            {
                if (tree.Name == GlobalVariables.CurrentInstrumentInfo.SerialNumber)
                {
                    return tree.ID.Value;
                }
            }

            parentId = 0;
            if (trees != null && trees.Count > 0)
            {
                parentId = trees[0].ID.Value;
            }

            PartTree newTree = new PartTree();
            newTree.Name = GlobalVariables.CurrentInstrumentInfo.SerialNumber;
            newTree.ParentID = parentId;
            newTree.ProjectId = GlobalVariables.CurrentProject.Id;
            newTree.ID = trees.Count + 1;
            trees.Add(newTree);

            return newTree.ID.Value;
        }

        private void SaveFocusedProduct()
        {
            // Commits a pending edit in the project grid.
            this.vgcProjects.PostEditor();
        }
        #endregion

        #region Generate Chart

        /// <summary>
        /// Charts the focused rebound row. It builds a 16-row table, one row per point: Area holds
        /// the row's AreaId, Point holds the labels 1 to 16, and Value holds Point1 to Point16.
        /// </summary>
        private void gvRebounds_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Rebounder.DataAccess.MeasureDetail detail = (Rebounder.DataAccess.MeasureDetail)this.gvRebounds.GetFocusedRow();
                if (detail != null)
                {
                    DataTable dtbl = new DataTable();
                    dtbl.Columns.AddRange(new DataColumn[]{ 
                        new DataColumn("Area",typeof(int)),
                        new DataColumn("Point",typeof(string)),
                        new DataColumn("Value",typeof(decimal))});

                    dtbl.Rows.Add(detail.AreaId, "1", detail.Point1);
                    dtbl.Rows.Add(detail.AreaId, "2", detail.Point2);
                    dtbl.Rows.Add(detail.AreaId, "3", detail.Point3);
                    dtbl.Rows.Add(detail.AreaId, "4", detail.Point4);
                    dtbl.Rows.Add(detail.AreaId, "5", detail.Point5);
                    dtbl.Rows.Add(detail.AreaId, "6", detail.Point6);
                    dtbl.Rows.Add(detail.AreaId, "7", detail.Point7);
                    dtbl.Rows.Add(detail.AreaId, "8", detail.Point8);
                    dtbl.Rows.Add(detail.AreaId, "9", detail.Point9);
                    dtbl.Rows.Add(detail.AreaId, "10", detail.Point10);
                    dtbl.Rows.Add(detail.AreaId, "11", detail.Point11);
                    dtbl.Rows.Add(detail.AreaId, "12", detail.Point12);
                    dtbl.Rows.Add(detail.AreaId, "13", detail.Point13);
                    dtbl.Rows.Add(detail.AreaId, "14", detail.Point14);
                    dtbl.Rows.Add(detail.AreaId, "15", detail.Point15);
                    dtbl.Rows.Add(detail.AreaId, "16", detail.Point16);

                    // SeriesDataMember Area makes one series per distinct area. The single focused
                    // row therefore gives one series of 16 points labelled 1 to 16, replacing the
                    // designer's Region and Sales bindings.
                    chart.SeriesDataMember = "Area";
                    chart.SeriesTemplate.ArgumentDataMember = "Point";
                    chart.SeriesTemplate.ValueDataMembersSerializable = "Value";
                    chart.DataSource = dtbl;
                }
            }
            catch (Exception eApplication)
            {
                Logger.Log.Write(Severity.Error, eApplication.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #endregion

    }
}
