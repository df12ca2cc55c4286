// Interpretation's designer code: the fields, InitializeComponent, which creates every control
// and component, and Part1/Part2, which lay out the MCI graph tab, the NV-MSVT flowchart tab and
// the MSVT tab header. Part3 to Part5 (Interpretation.Designer.Part3.cs to .Part5.cs) configure
// the rest.
// The NV-MSVT flowchart box texts are stand-ins: each box shows its control's name.
namespace AI
{
    public partial class Interpretation
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_Groups;
        private System.Windows.Forms.ToolStripMenuItem bestWorstFitToolStripMenuItem;
        private System.Windows.Forms.BindingSource bindMci;
        private System.Windows.Forms.BindingSource bindMsvt;
        private System.Windows.Forms.BindingSource bindNvMsvt;
        private System.Windows.Forms.BindingSource bindSrcWmtAdultsChildren;
        private System.Windows.Forms.BindingSource bindSrcWmtCompGroups;
        private System.Windows.Forms.BindingSource bindWmt;
        private System.Windows.Forms.Button btnMciShowReport;
        internal System.Windows.Forms.CheckBox chkMci_All;
        internal System.Windows.Forms.CheckBox chkMci_HealthyAdults;
        internal System.Windows.Forms.CheckBox chkMci_Notable;
        internal System.Windows.Forms.CheckBox chkMci_Overall;
        internal System.Windows.Forms.CheckBox chkMci_PatientGroups;
        internal System.Windows.Forms.CheckBox chkMci_Plausibility;
        internal System.Windows.Forms.CheckBox chkMci_SevereTBI;
        internal System.Windows.Forms.CheckBox chkMci_Top4Scales;
        internal System.Windows.Forms.CheckBox chkMci_ZScores;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvMci;
        private System.Windows.Forms.DataGridView dgvMsvt;
        private System.Windows.Forms.DataGridView dgvNvMsvt;
        private System.Windows.Forms.DataGridView dgvWmt;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flowchartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gMIPToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMciCondensed;
        private System.Windows.Forms.Label lblMciFilterReport;
        private System.Windows.Forms.Label lblMsvt_CheckChance;
        private System.Windows.Forms.Label lblMsvt_CritA;
        private System.Windows.Forms.Label lblMsvt_CritB;
        private System.Windows.Forms.Label lblMsvt_CritD;
        private System.Windows.Forms.Label lblMsvt_Legend;
        private System.Windows.Forms.Label lblMsvt_OrderViolations;
        private System.Windows.Forms.Label lblMsvt_Summary;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblNvMsvt_CritA1;
        private System.Windows.Forms.Label lblNvMsvt_CritA2;
        private System.Windows.Forms.Label lblNvMsvt_CritB1;
        private System.Windows.Forms.Label lblNvMsvt_CritB2;
        private System.Windows.Forms.Label lblNvMsvt_CritB3;
        private System.Windows.Forms.Label lblNvMsvt_CritD0;
        private System.Windows.Forms.Label lblNvMsvt_CritD1;
        private System.Windows.Forms.Label lblNvMsvt_OrderViolations;
        private System.Windows.Forms.Label lblWmt_CheckChance;
        private System.Windows.Forms.Label lblWmt_CritA;
        private System.Windows.Forms.Label lblWmt_CritB;
        private System.Windows.Forms.Label lblWmt_CritD;
        private System.Windows.Forms.Label lblWmt_Legend;
        private System.Windows.Forms.Label lblWmt_OrderViolations;
        private System.Windows.Forms.Label lblWmt_Summary;
        private System.Windows.Forms.Label lblWmtTitle;
        private System.Windows.Forms.ToolStripStatusLabel mciGraphStatusLabel;
        private System.Windows.Forms.MenuStrip menuComboGraph;
        private System.Windows.Forms.ToolStripMenuItem menuComboGraph_PageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuComboGraph_Print;
        private System.Windows.Forms.ToolStripMenuItem menuComboGraph_PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuComboGraph_ShowLegend;
        private System.Windows.Forms.MenuStrip menuGmip;
        private System.Windows.Forms.ToolStripMenuItem menuGmip_PageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuGmip_Print;
        private System.Windows.Forms.ToolStripMenuItem menuGmip_PrintPreview;
        private System.Windows.Forms.MenuStrip menuMci;
        private System.Windows.Forms.ToolStripMenuItem menuMci_PageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuMci_Print;
        private System.Windows.Forms.ToolStripMenuItem menuMci_PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuMci_Reporting;
        private System.Windows.Forms.ToolStripMenuItem menuMci_SelectReport;
        private System.Windows.Forms.MenuStrip menuMciGraph;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_BestFit;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_File;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_Fit;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_Groups;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_PageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_Print;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_ShowLegend;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_ShowWAList;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_View;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_WA;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_WADescription;
        private System.Windows.Forms.ToolStripMenuItem menuMciGraph_WorstFit;
        private System.Windows.Forms.MenuStrip menuMsvt;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_Chance;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_CritA;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_CritB;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_CritD;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_Details;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_Flowchart;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_FlowchartPageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_FlowchartPrint;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_FlowchartPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_Interpretation;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_InterpretationPageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_InterpretationPrint;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_InterpretationPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_MesWes;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_OrderViolations;
        private System.Windows.Forms.ToolStripMenuItem menuMsvt_Summary;
        private System.Windows.Forms.MenuStrip menuMsvtGraph;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_BestFit;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_PageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_Print;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_SelectGroups;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_ShowLegend;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_ShowWAList;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_WADescription;
        private System.Windows.Forms.ToolStripMenuItem menuMsvtGraph_WorstFit;
        private System.Windows.Forms.MenuStrip menuNvMsvt;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_CritA1;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_CritA2;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_CritB1;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_CritB2;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_CritB3;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_CritD;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_Details;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_Flowchart;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_Interpretation;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_InterpretationPageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvt_OrderViolations;
        private System.Windows.Forms.MenuStrip menuNvMsvtGraph;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_BestFit;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_PageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_Print;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_SelectGroups;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_ShowLegend;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_WADescription;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_WAList;
        private System.Windows.Forms.ToolStripMenuItem menuNvmsvtGraph_WorstFit;
        private System.Windows.Forms.MenuStrip menuWmt;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_Chance;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_CritA;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_CritB;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_CritD;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_FlowchartPageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_FlowchartPrint;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_FlowchartPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_InterpretationPageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_InterpretationPrint;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_InterpretationPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_MesWes;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_OrderViolations;
        private System.Windows.Forms.ToolStripMenuItem menuWmt_Summary;
        private System.Windows.Forms.MenuStrip menuWmtGraph;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_BestFit;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_PageSetup;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_Print;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_PrintPreview;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_SelectGroups;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_ShowLegend;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_ShowWAList;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_WADescription;
        private System.Windows.Forms.ToolStripMenuItem menuWmtGraph_WorstFit;
        private System.Windows.Forms.ToolStripStatusLabel msvtGraphStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel nvmsvtGraphStatusLabel;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialogGmip;
        private System.Windows.Forms.PageSetupDialog pageSetupDialogMci;
        private System.Windows.Forms.Panel pnl_Msvt_Legend;
        private System.Windows.Forms.Panel pnl_NvMsvt_Legend;
        private System.Windows.Forms.Panel pnl_Wmt_Legend;
        private System.Windows.Forms.Panel pnlComboGraph;
        private System.Windows.Forms.Panel pnlDgvMci;
        private System.Windows.Forms.Panel pnlMciGraph;
        private System.Windows.Forms.Panel pnlMciGraph2;
        private System.Windows.Forms.Panel pnlMciReportPicker;
        private System.Windows.Forms.Panel pnlMsvt_CheckChance;
        private System.Windows.Forms.Panel pnlMsvt_CritA;
        private System.Windows.Forms.Panel pnlMsvt_CritB;
        private System.Windows.Forms.Panel pnlMsvt_FailEasySubs;
        private System.Windows.Forms.Panel pnlMsvt_FRCouldBeValid;
        private System.Windows.Forms.Panel pnlMsvt_FRGreater60;
        private System.Windows.Forms.Panel pnlMsvt_FRLess60;
        private System.Windows.Forms.Panel pnlMsvt_FRProbInvalid;
        private System.Windows.Forms.Panel pnlMsvt_Interpret;
        private System.Windows.Forms.Panel pnlMsvt_NormRange;
        private System.Windows.Forms.Panel pnlMsvt_OrderViolations;
        private System.Windows.Forms.Panel pnlMsvt_PassEasy;
        private System.Windows.Forms.Panel pnlMsvt_PoorEffort;
        private System.Windows.Forms.Panel pnlMsvt_PossibleGmip;
        private System.Windows.Forms.Panel pnlMsvt_WeakMem;
        private System.Windows.Forms.Panel pnlMsvtGraph;
        private System.Windows.Forms.Panel pnlMsvtTab;
        private System.Windows.Forms.Panel pnlNote;
        private System.Windows.Forms.Panel pnlNvMsvt_A1;
        private System.Windows.Forms.Panel pnlNvMsvt_A2;
        private System.Windows.Forms.Panel pnlNvMsvt_CheckChance;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail0;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail0_Analysis;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail1;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail1_Analysis;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail2;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail2_Analysis;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail3;
        private System.Windows.Forms.Panel pnlNvMsvt_Fail3_Analysis;
        private System.Windows.Forms.Panel pnlNvMsvt_FailA;
        private System.Windows.Forms.Panel pnlNvMsvt_FRGreater70;
        private System.Windows.Forms.Panel pnlNvMsvt_FRLess70;
        private System.Windows.Forms.Panel pnlNvMsvt_NormRange;
        private System.Windows.Forms.Panel pnlNvMsvt_OrderViolations;
        private System.Windows.Forms.Panel pnlNvMsvt_PassEasy;
        private System.Windows.Forms.Panel pnlNvMsvt_PoorEffort;
        private System.Windows.Forms.Panel pnlNvMsvt_WeakMem;
        private System.Windows.Forms.Panel pnlNvMsvtGraph;
        private System.Windows.Forms.Panel pnlNvMsvtTab;
        private System.Windows.Forms.Panel pnlRdoButtons;
        private System.Windows.Forms.Panel pnlWmt_CheckChance;
        private System.Windows.Forms.Panel pnlWmt_CritA;
        private System.Windows.Forms.Panel pnlWmt_CritB;
        private System.Windows.Forms.Panel pnlWmt_FailEasySubs;
        private System.Windows.Forms.Panel pnlWmt_FRCouldBeValid;
        private System.Windows.Forms.Panel pnlWmt_FRGreater40;
        private System.Windows.Forms.Panel pnlWmt_FRLess40;
        private System.Windows.Forms.Panel pnlWmt_FRProbInvalid;
        private System.Windows.Forms.Panel pnlWmt_Interpret;
        private System.Windows.Forms.Panel pnlWmt_NormRange;
        private System.Windows.Forms.Panel pnlWmt_OrderViolations;
        private System.Windows.Forms.Panel pnlWmt_PassEasy;
        private System.Windows.Forms.Panel pnlWmt_PoorEffort;
        private System.Windows.Forms.Panel pnlWmt_PossibleGmip;
        private System.Windows.Forms.Panel pnlWmt_WeakMem;
        private System.Windows.Forms.Panel pnlWmtGraph;
        private System.Windows.Forms.Panel pnlWmtTab;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintDialog printDialogGmip;
        private System.Windows.Forms.PrintDialog printDialogMci;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Drawing.Printing.PrintDocument printDocGmip;
        private System.Drawing.Printing.PrintDocument printDocumentMci;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialogGmip;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialogMci;
        private System.Windows.Forms.RichTextBox rchText_Wmt_Legend;
        private RichTextBoxPrintCtrl.RichTextBoxPrintCtrl rchTextGmip;
        private System.Windows.Forms.RichTextBox rchTxt_Msvt_Legend;
        private System.Windows.Forms.RichTextBox rchTxt_NvMsvt_Legend;
        internal RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl rchTxtMciReport;
        private System.Windows.Forms.RadioButton rdoCompleteReport;
        private System.Windows.Forms.RadioButton rdoCondensedReport;
        internal RichTextBoxPrintCtrl.RichTextBoxPrintCtrl richTextBoxPrintCtrl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.StatusStrip statusStrip3;
        private System.Windows.Forms.StatusStrip statusStrip4;
        private System.Windows.Forms.TabPage tabCombo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGMIP;
        private System.Windows.Forms.TabPage tabMCI;
        private System.Windows.Forms.TabPage tabMCIGraph;
        private System.Windows.Forms.TabPage tabMSVT;
        private System.Windows.Forms.TabPage tabMSVTGraph;
        private System.Windows.Forms.TabPage tabNVMSVT;
        private System.Windows.Forms.TabPage tabNVMSVTGraph;
        private System.Windows.Forms.TabPage tabWMT;
        private System.Windows.Forms.TabPage tabWMTGraph;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem45;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem47;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem49;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem54;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.TextBox txtMsvt_CheckChance;
        private System.Windows.Forms.TextBox txtMsvt_CritA;
        private System.Windows.Forms.TextBox txtMsvt_CritB;
        private System.Windows.Forms.TextBox txtMsvt_CritBMet_Info;
        private System.Windows.Forms.TextBox txtMsvt_CritBNotMet_Info;
        private System.Windows.Forms.TextBox txtMsvt_FailChance_Info;
        private System.Windows.Forms.TextBox txtMsvt_FailCritA_Info;
        private System.Windows.Forms.TextBox txtMsvt_FailEasySubs;
        private System.Windows.Forms.TextBox txtMsvt_FRGreater60;
        private System.Windows.Forms.TextBox txtMsvt_FRLess60;
        private System.Windows.Forms.TextBox txtMsvt_NormRange;
        private System.Windows.Forms.TextBox txtMsvt_OrderViolations;
        private System.Windows.Forms.TextBox txtMsvt_PassChance_Info;
        private System.Windows.Forms.TextBox txtMsvt_PassCritA_Info;
        private System.Windows.Forms.TextBox txtMsvt_WeakMem;
        private System.Windows.Forms.TextBox txtNvMsvt_A1;
        private System.Windows.Forms.TextBox txtNvMsvt_A2;
        private System.Windows.Forms.TextBox txtNvMsvt_CheckChance;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail0;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail0_Analysis;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail1;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail1_Analysis;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail2;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail2_Analysis;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail3;
        private System.Windows.Forms.TextBox txtNvMsvt_Fail3_Analysis;
        private System.Windows.Forms.TextBox txtNvMsvt_FailA;
        private System.Windows.Forms.TextBox txtNvMsvt_FailA1_Info;
        private System.Windows.Forms.TextBox txtNvMsvt_FailA2_Info;
        private System.Windows.Forms.TextBox txtNvMsvt_FailChance_Info;
        private System.Windows.Forms.TextBox txtNvMsvt_FRGreater70;
        private System.Windows.Forms.TextBox txtNvMsvt_FRLess70;
        private System.Windows.Forms.TextBox txtNvMsvt_NormRange;
        private System.Windows.Forms.TextBox txtNvMsvt_OrderViolations;
        private System.Windows.Forms.TextBox txtNvMsvt_PassA1_Info;
        private System.Windows.Forms.TextBox txtNvMsvt_PassA2_Info;
        private System.Windows.Forms.TextBox txtNvMsvt_PassChance_Info;
        private System.Windows.Forms.TextBox txtNvMsvt_PassEasy;
        private System.Windows.Forms.TextBox txtNvMsvt_PoorEffort;
        private System.Windows.Forms.TextBox txtNvMsvt_WeakMem;
        private System.Windows.Forms.TextBox txtWmt_CheckChance;
        private System.Windows.Forms.TextBox txtWmt_CritA;
        private System.Windows.Forms.TextBox txtWmt_CritaAPass_Info;
        private System.Windows.Forms.TextBox txtWmt_CritAFail_Info;
        private System.Windows.Forms.TextBox txtWmt_CritB;
        private System.Windows.Forms.TextBox txtWmt_CritBMet_Info;
        private System.Windows.Forms.TextBox txtWmt_CritBNotMet_Info;
        private System.Windows.Forms.TextBox txtWmt_FailChance_Info;
        private System.Windows.Forms.TextBox txtWmt_FailEasySubs;
        private System.Windows.Forms.TextBox txtWmt_FRCouldBeValid;
        private System.Windows.Forms.TextBox txtWmt_FRGreater40;
        private System.Windows.Forms.TextBox txtWmt_FRLess40;
        private System.Windows.Forms.TextBox txtWmt_FRProbInvalid;
        private System.Windows.Forms.TextBox txtWmt_Interpret;
        private System.Windows.Forms.TextBox txtWmt_NormRange;
        private System.Windows.Forms.TextBox txtWmt_OrderViolations;
        private System.Windows.Forms.TextBox txtWmt_PassChance_Info;
        private System.Windows.Forms.TextBox txtWmt_PassEasy;
        private System.Windows.Forms.TextBox txtWmt_PoorEffort;
        private System.Windows.Forms.TextBox txtWmt_PossibleGmip;
        private System.Windows.Forms.TextBox txtWmt_WeakMem;
        private System.Windows.Forms.ToolStripMenuItem weightedAveragesToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel wmtGraphStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem wmtGraphToolStripMenuItem;
        private ZedGraph.ZedGraphControl zedGraphCombo;
        private ZedGraph.ZedGraphControl zedGraphMci;
        private ZedGraph.ZedGraphControl zedGraphMsvt;
        private ZedGraph.ZedGraphControl zedGraphNvMsvt;
        private ZedGraph.ZedGraphControl zedGraphWmt;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMsvt_CritD = new System.Windows.Forms.Label();
            this.lblNvMsvt_CritA1 = new System.Windows.Forms.Label();
            this.lblNvMsvt_CritA2 = new System.Windows.Forms.Label();
            this.lblNvMsvt_CritB1 = new System.Windows.Forms.Label();
            this.lblNvMsvt_CritB2 = new System.Windows.Forms.Label();
            this.lblNvMsvt_CritB3 = new System.Windows.Forms.Label();
            this.lblNvMsvt_CritD0 = new System.Windows.Forms.Label();
            this.lblNvMsvt_CritD1 = new System.Windows.Forms.Label();
            this.lblNvMsvt_OrderViolations = new System.Windows.Forms.Label();
            this.mciGraphStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuMciGraph_BestFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_WorstFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_CritA = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_CritB = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_CritD = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_OrderViolations = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvt_CritD = new System.Windows.Forms.ToolStripMenuItem();
            this.rchTxt_NvMsvt_Legend = new System.Windows.Forms.RichTextBox();
            this.txtNvMsvt_FailA1_Info = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_FailA2_Info = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_FailChance_Info = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_PassA1_Info = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_PassA2_Info = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_PassChance_Info = new System.Windows.Forms.TextBox();
            this.zedGraphMci = new ZedGraph.ZedGraphControl();
            this.txtNvMsvt_CheckChance = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_PoorEffort = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_A1 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_A2 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_PassEasy = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_FRGreater70 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_FRLess70 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_NormRange = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_WeakMem = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_FailA = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail3 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail2 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail1 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail0 = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail3_Analysis = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail2_Analysis = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail1_Analysis = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_Fail0_Analysis = new System.Windows.Forms.TextBox();
            this.txtNvMsvt_OrderViolations = new System.Windows.Forms.TextBox();
            this.menuMciGraph_File = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_Groups = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_View = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_Fit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_WA = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_ShowWAList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMciGraph_WADescription = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvt_Interpretation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvt_InterpretationPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvt_Flowchart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvt_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_Interpretation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_InterpretationPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_InterpretationPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_InterpretationPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_Flowchart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_FlowchartPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_FlowchartPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_FlowchartPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_Summary = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_Chance = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvt_MesWes = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Msvt_Legend = new System.Windows.Forms.Panel();
            this.rchTxt_Msvt_Legend = new System.Windows.Forms.RichTextBox();
            this.lblMsvt_OrderViolations = new System.Windows.Forms.Label();
            this.pnlMsvt_OrderViolations = new System.Windows.Forms.Panel();
            this.txtMsvt_OrderViolations = new System.Windows.Forms.TextBox();
            this.lblMsvt_Summary = new System.Windows.Forms.Label();
            this.lblMsvt_CritA = new System.Windows.Forms.Label();
            this.txtMsvt_PassChance_Info = new System.Windows.Forms.TextBox();
            this.txtMsvt_FailChance_Info = new System.Windows.Forms.TextBox();
            this.lblMsvt_CritB = new System.Windows.Forms.Label();
            this.lblMsvt_CheckChance = new System.Windows.Forms.Label();
            this.pnlMsvt_CheckChance = new System.Windows.Forms.Panel();
            this.txtMsvt_CheckChance = new System.Windows.Forms.TextBox();
            this.pnlMsvt_CritA = new System.Windows.Forms.Panel();
            this.txtMsvt_CritA = new System.Windows.Forms.TextBox();
            this.pnlMsvt_PassEasy = new System.Windows.Forms.Panel();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.dgvMsvt = new System.Windows.Forms.DataGridView();
            this.lblMsvt_Legend = new System.Windows.Forms.Label();
            this.pnlMsvt_Interpret = new System.Windows.Forms.Panel();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.pnlMsvt_FRCouldBeValid = new System.Windows.Forms.Panel();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.pnlMsvt_FRLess60 = new System.Windows.Forms.Panel();
            this.txtMsvt_FRLess60 = new System.Windows.Forms.TextBox();
            this.pnlMsvt_FRProbInvalid = new System.Windows.Forms.Panel();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.txtMsvt_CritBNotMet_Info = new System.Windows.Forms.TextBox();
            this.txtMsvt_CritBMet_Info = new System.Windows.Forms.TextBox();
            this.pnlMsvt_PossibleGmip = new System.Windows.Forms.Panel();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.pnlMsvt_WeakMem = new System.Windows.Forms.Panel();
            this.txtMsvt_WeakMem = new System.Windows.Forms.TextBox();
            this.pnlMsvt_PoorEffort = new System.Windows.Forms.Panel();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.pnlMsvt_NormRange = new System.Windows.Forms.Panel();
            this.txtMsvt_NormRange = new System.Windows.Forms.TextBox();
            this.pnlMsvt_FailEasySubs = new System.Windows.Forms.Panel();
            this.txtMsvt_FailEasySubs = new System.Windows.Forms.TextBox();
            this.pnlMsvt_CritB = new System.Windows.Forms.Panel();
            this.txtMsvt_CritB = new System.Windows.Forms.TextBox();
            this.txtMsvt_FailCritA_Info = new System.Windows.Forms.TextBox();
            this.txtMsvt_PassCritA_Info = new System.Windows.Forms.TextBox();
            this.pnlMsvt_FRGreater60 = new System.Windows.Forms.Panel();
            this.txtMsvt_FRGreater60 = new System.Windows.Forms.TextBox();
            this.tabWMT = new System.Windows.Forms.TabPage();
            this.pnlWmtTab = new System.Windows.Forms.Panel();
            this.lblWmt_CritD = new System.Windows.Forms.Label();
            this.pnlWmt_PassEasy = new System.Windows.Forms.Panel();
            this.txtWmt_CritAFail_Info = new System.Windows.Forms.TextBox();
            this.txtWmt_CritaAPass_Info = new System.Windows.Forms.TextBox();
            this.pnlWmt_CritA = new System.Windows.Forms.Panel();
            this.lblWmtTitle = new System.Windows.Forms.Label();
            this.menuWmt = new System.Windows.Forms.MenuStrip();
            this.pnl_Wmt_Legend = new System.Windows.Forms.Panel();
            this.pnlWmt_NormRange = new System.Windows.Forms.Panel();
            this.lblWmt_Summary = new System.Windows.Forms.Label();
            this.lblWmt_OrderViolations = new System.Windows.Forms.Label();
            this.pnlWmt_OrderViolations = new System.Windows.Forms.Panel();
            this.lblWmt_CritA = new System.Windows.Forms.Label();
            this.txtWmt_PassChance_Info = new System.Windows.Forms.TextBox();
            this.lblWmt_CritB = new System.Windows.Forms.Label();
            this.lblWmt_CheckChance = new System.Windows.Forms.Label();
            this.pnlWmt_CheckChance = new System.Windows.Forms.Panel();
            this.dgvWmt = new System.Windows.Forms.DataGridView();
            this.lblWmt_Legend = new System.Windows.Forms.Label();
            this.pnlWmt_Interpret = new System.Windows.Forms.Panel();
            this.pnlWmt_FRCouldBeValid = new System.Windows.Forms.Panel();
            this.pnlWmt_FRProbInvalid = new System.Windows.Forms.Panel();
            this.txtWmt_CritBNotMet_Info = new System.Windows.Forms.TextBox();
            this.pnlWmt_PossibleGmip = new System.Windows.Forms.Panel();
            this.pnlWmt_WeakMem = new System.Windows.Forms.Panel();
            this.pnlWmt_PoorEffort = new System.Windows.Forms.Panel();
            this.pnlWmt_FailEasySubs = new System.Windows.Forms.Panel();
            this.pnlWmt_CritB = new System.Windows.Forms.Panel();
            this.pnlWmt_FRGreater40 = new System.Windows.Forms.Panel();
            this.richTextBoxPrintCtrl1 = new RichTextBoxPrintCtrl.RichTextBoxPrintCtrl();
            this.txtWmt_CritBMet_Info = new System.Windows.Forms.TextBox();
            this.txtWmt_FailChance_Info = new System.Windows.Forms.TextBox();
            this.pnlWmt_FRLess40 = new System.Windows.Forms.Panel();
            this.txtWmt_PassEasy = new System.Windows.Forms.TextBox();
            this.txtWmt_CritA = new System.Windows.Forms.TextBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.flowchartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_InterpretationPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_InterpretationPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_InterpretationPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_FlowchartPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_FlowchartPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_FlowchartPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_Summary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuWmt_Chance = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_CritA = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_CritB = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_CritD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuWmt_OrderViolations = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmt_MesWes = new System.Windows.Forms.ToolStripMenuItem();
            this.rchText_Wmt_Legend = new System.Windows.Forms.RichTextBox();
            this.txtWmt_NormRange = new System.Windows.Forms.TextBox();
            this.txtWmt_OrderViolations = new System.Windows.Forms.TextBox();
            this.txtWmt_CheckChance = new System.Windows.Forms.TextBox();
            this.txtWmt_Interpret = new System.Windows.Forms.TextBox();
            this.txtWmt_FRCouldBeValid = new System.Windows.Forms.TextBox();
            this.txtWmt_FRProbInvalid = new System.Windows.Forms.TextBox();
            this.txtWmt_PossibleGmip = new System.Windows.Forms.TextBox();
            this.txtWmt_WeakMem = new System.Windows.Forms.TextBox();
            this.txtWmt_PoorEffort = new System.Windows.Forms.TextBox();
            this.txtWmt_FailEasySubs = new System.Windows.Forms.TextBox();
            this.txtWmt_CritB = new System.Windows.Forms.TextBox();
            this.txtWmt_FRGreater40 = new System.Windows.Forms.TextBox();
            this.txtWmt_FRLess40 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabWMTGraph = new System.Windows.Forms.TabPage();
            this.tabMSVT = new System.Windows.Forms.TabPage();
            this.tabMSVTGraph = new System.Windows.Forms.TabPage();
            this.tabCombo = new System.Windows.Forms.TabPage();
            this.tabNVMSVT = new System.Windows.Forms.TabPage();
            this.tabNVMSVTGraph = new System.Windows.Forms.TabPage();
            this.tabMCI = new System.Windows.Forms.TabPage();
            this.tabMCIGraph = new System.Windows.Forms.TabPage();
            this.tabGMIP = new System.Windows.Forms.TabPage();
            this.menuWmtGraph = new System.Windows.Forms.MenuStrip();
            this.pnlWmtGraph = new System.Windows.Forms.Panel();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_Groups = new System.Windows.Forms.ToolStripMenuItem();
            this.wmtGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bestWorstFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weightedAveragesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_SelectGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_ShowLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_BestFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_WorstFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_ShowWAList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWmtGraph_WADescription = new System.Windows.Forms.ToolStripMenuItem();
            this.zedGraphWmt = new ZedGraph.ZedGraphControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.wmtGraphStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuMsvtGraph = new System.Windows.Forms.MenuStrip();
            this.pnlMsvtGraph = new System.Windows.Forms.Panel();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_SelectGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_ShowLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_BestFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_WorstFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_ShowWAList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMsvtGraph_WADescription = new System.Windows.Forms.ToolStripMenuItem();
            this.zedGraphMsvt = new ZedGraph.ZedGraphControl();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.msvtGraphStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuComboGraph = new System.Windows.Forms.MenuStrip();
            this.pnlComboGraph = new System.Windows.Forms.Panel();
            this.pnlNote = new System.Windows.Forms.Panel();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComboGraph_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComboGraph_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComboGraph_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuComboGraph_ShowLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.zedGraphCombo = new ZedGraph.ZedGraphControl();
            this.lblNote = new System.Windows.Forms.Label();
            this.menuNvMsvtGraph = new System.Windows.Forms.MenuStrip();
            this.pnlNvMsvtGraph = new System.Windows.Forms.Panel();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem54 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_SelectGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_ShowLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_BestFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_WorstFit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_WAList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNvmsvtGraph_WADescription = new System.Windows.Forms.ToolStripMenuItem();
            this.zedGraphNvMsvt = new ZedGraph.ZedGraphControl();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.nvmsvtGraphStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlMciReportPicker = new System.Windows.Forms.Panel();
            this.rchTxtMciReport = new RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl();
            this.pnlDgvMci = new System.Windows.Forms.Panel();
            this.lblMciCondensed = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnMciShowReport = new System.Windows.Forms.Button();
            this.menuMci = new System.Windows.Forms.MenuStrip();
            this.pnlRdoButtons = new System.Windows.Forms.Panel();
            this.lblMciFilterReport = new System.Windows.Forms.Label();
            this.chkMci_All = new System.Windows.Forms.CheckBox();
            this.chkMci_ZScores = new System.Windows.Forms.CheckBox();
            this.chkMci_Notable = new System.Windows.Forms.CheckBox();
            this.chkMci_Top4Scales = new System.Windows.Forms.CheckBox();
            this.chkMci_Plausibility = new System.Windows.Forms.CheckBox();
            this.chkMci_SevereTBI = new System.Windows.Forms.CheckBox();
            this.chkMci_PatientGroups = new System.Windows.Forms.CheckBox();
            this.chkMci_HealthyAdults = new System.Windows.Forms.CheckBox();
            this.chkMci_Overall = new System.Windows.Forms.CheckBox();
            this.menuMci_Reporting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMci_SelectReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMci_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMci_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMci_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.rdoCompleteReport = new System.Windows.Forms.RadioButton();
            this.rdoCondensedReport = new System.Windows.Forms.RadioButton();
            this.dgvMci = new System.Windows.Forms.DataGridView();
            this.menuGmip = new System.Windows.Forms.MenuStrip();
            this.rchTextGmip = new RichTextBoxPrintCtrl.RichTextBoxPrintCtrl();
            this.gMIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGmip_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGmip_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGmip_PageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocGmip = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialogGmip = new System.Windows.Forms.PageSetupDialog();
            this.printDialogGmip = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialogGmip = new System.Windows.Forms.PrintPreviewDialog();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialogMci = new System.Windows.Forms.PrintDialog();
            this.printDocumentMci = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialogMci = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialogMci = new System.Windows.Forms.PageSetupDialog();
            this.bindWmt = new System.Windows.Forms.BindingSource(this.components);
            this.bindMci = new System.Windows.Forms.BindingSource(this.components);
            this.bindMsvt = new System.Windows.Forms.BindingSource(this.components);
            this.bindNvMsvt = new System.Windows.Forms.BindingSource(this.components);
            this.pnlMciGraph2 = new System.Windows.Forms.Panel();
            this.menuMciGraph = new System.Windows.Forms.MenuStrip();
            this.pnlMciGraph = new System.Windows.Forms.Panel();
            this.statusStrip4 = new System.Windows.Forms.StatusStrip();
            this.pnlNvMsvtTab = new System.Windows.Forms.Panel();
            this.menuNvMsvt = new System.Windows.Forms.MenuStrip();
            this.pnlNvMsvt_Fail0_Analysis = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_Fail0 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_WeakMem = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_NormRange = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_FRLess70 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_FRGreater70 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_OrderViolations = new System.Windows.Forms.Panel();
            this.pnl_NvMsvt_Legend = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_Fail1_Analysis = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_Fail2_Analysis = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_Fail3_Analysis = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_Fail1 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_Fail2 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_Fail3 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_PoorEffort = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_CheckChance = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_A1 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_A2 = new System.Windows.Forms.Panel();
            this.pnlNvMsvt_PassEasy = new System.Windows.Forms.Panel();
            this.dgvNvMsvt = new System.Windows.Forms.DataGridView();
            this.pnlNvMsvt_FailA = new System.Windows.Forms.Panel();
            this.pnlMsvtTab = new System.Windows.Forms.Panel();
            this.menuMsvt = new System.Windows.Forms.MenuStrip();
            this.bindSrcWmtCompGroups = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrcWmtAdultsChildren = new System.Windows.Forms.BindingSource(this.components);
            // The code reads these items under the names on the left; Part5 configures them under
            // the designer names on the right. Both fields hold the one item.
            this.toolStripMenuItem16 = this.menuMciGraph_ShowLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = this.menuNvmsvt_CritA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = this.menuNvmsvt_CritA2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = this.menuNvmsvt_CritB1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = this.menuNvmsvt_CritB2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = this.menuNvmsvt_CritB3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = this.menuNvmsvt_OrderViolations = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.bindWmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindMci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindMsvt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindNvMsvt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNvMsvt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsvt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWmtCompGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWmtAdultsChildren)).BeginInit();
            this.tabMCIGraph.SuspendLayout();
            this.pnlMciGraph2.SuspendLayout();
            this.menuMciGraph.SuspendLayout();
            this.pnlMciGraph.SuspendLayout();
            this.statusStrip4.SuspendLayout();
            this.tabNVMSVT.SuspendLayout();
            this.pnlNvMsvtTab.SuspendLayout();
            this.menuNvMsvt.SuspendLayout();
            this.pnlNvMsvt_Fail0_Analysis.SuspendLayout();
            this.pnlNvMsvt_Fail0.SuspendLayout();
            this.pnlNvMsvt_WeakMem.SuspendLayout();
            this.pnlNvMsvt_NormRange.SuspendLayout();
            this.pnlNvMsvt_FRLess70.SuspendLayout();
            this.pnlNvMsvt_FRGreater70.SuspendLayout();
            this.pnlNvMsvt_OrderViolations.SuspendLayout();
            this.pnl_NvMsvt_Legend.SuspendLayout();
            this.pnlNvMsvt_Fail1_Analysis.SuspendLayout();
            this.pnlNvMsvt_Fail2_Analysis.SuspendLayout();
            this.pnlNvMsvt_Fail3_Analysis.SuspendLayout();
            this.pnlNvMsvt_Fail1.SuspendLayout();
            this.pnlNvMsvt_Fail2.SuspendLayout();
            this.pnlNvMsvt_Fail3.SuspendLayout();
            this.pnlNvMsvt_PoorEffort.SuspendLayout();
            this.pnlNvMsvt_CheckChance.SuspendLayout();
            this.pnlNvMsvt_A1.SuspendLayout();
            this.pnlNvMsvt_A2.SuspendLayout();
            this.pnlNvMsvt_PassEasy.SuspendLayout();
            this.pnlNvMsvt_FailA.SuspendLayout();
            this.tabMSVT.SuspendLayout();
            this.pnlMsvtTab.SuspendLayout();
            this.menuMsvt.SuspendLayout();
            this.pnl_Msvt_Legend.SuspendLayout();
            this.pnlMsvt_OrderViolations.SuspendLayout();
            this.pnlMsvt_CheckChance.SuspendLayout();
            this.pnlMsvt_CritA.SuspendLayout();
            this.pnlMsvt_PassEasy.SuspendLayout();
            this.pnlMsvt_Interpret.SuspendLayout();
            this.pnlMsvt_FRCouldBeValid.SuspendLayout();
            this.pnlMsvt_FRLess60.SuspendLayout();
            this.pnlMsvt_FRProbInvalid.SuspendLayout();
            this.pnlMsvt_PossibleGmip.SuspendLayout();
            this.pnlMsvt_WeakMem.SuspendLayout();
            this.pnlMsvt_PoorEffort.SuspendLayout();
            this.pnlMsvt_NormRange.SuspendLayout();
            this.pnlMsvt_FailEasySubs.SuspendLayout();
            this.pnlMsvt_CritB.SuspendLayout();
            this.pnlMsvt_FRGreater60.SuspendLayout();
            this.tabWMT.SuspendLayout();
            this.pnlWmtTab.SuspendLayout();
            this.pnlWmt_PassEasy.SuspendLayout();
            this.pnlWmt_CritA.SuspendLayout();
            this.menuWmt.SuspendLayout();
            this.pnl_Wmt_Legend.SuspendLayout();
            this.pnlWmt_NormRange.SuspendLayout();
            this.pnlWmt_OrderViolations.SuspendLayout();
            this.pnlWmt_CheckChance.SuspendLayout();
            this.pnlWmt_Interpret.SuspendLayout();
            this.pnlWmt_FRCouldBeValid.SuspendLayout();
            this.pnlWmt_FRProbInvalid.SuspendLayout();
            this.pnlWmt_PossibleGmip.SuspendLayout();
            this.pnlWmt_WeakMem.SuspendLayout();
            this.pnlWmt_PoorEffort.SuspendLayout();
            this.pnlWmt_FailEasySubs.SuspendLayout();
            this.pnlWmt_CritB.SuspendLayout();
            this.pnlWmt_FRGreater40.SuspendLayout();
            this.pnlWmt_FRLess40.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabWMTGraph.SuspendLayout();
            this.menuWmtGraph.SuspendLayout();
            this.pnlWmtGraph.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabMSVTGraph.SuspendLayout();
            this.menuMsvtGraph.SuspendLayout();
            this.pnlMsvtGraph.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.tabCombo.SuspendLayout();
            this.menuComboGraph.SuspendLayout();
            this.pnlComboGraph.SuspendLayout();
            this.pnlNote.SuspendLayout();
            this.tabNVMSVTGraph.SuspendLayout();
            this.menuNvMsvtGraph.SuspendLayout();
            this.pnlNvMsvtGraph.SuspendLayout();
            this.statusStrip3.SuspendLayout();
            this.tabMCI.SuspendLayout();
            this.pnlMciReportPicker.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuMci.SuspendLayout();
            this.pnlRdoButtons.SuspendLayout();
            this.pnlDgvMci.SuspendLayout();
            this.tabGMIP.SuspendLayout();
            this.menuGmip.SuspendLayout();
            this.SuspendLayout();
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void InitializeComponentPart1()
        {
            // 
            // tabMCIGraph
            // 
            this.tabMCIGraph.Controls.Add(this.pnlMciGraph2);
            this.tabMCIGraph.Location = new System.Drawing.Point(4, 22);
            this.tabMCIGraph.Name = "tabMCIGraph";
            this.tabMCIGraph.Size = new System.Drawing.Size(776, 511);
            this.tabMCIGraph.TabIndex = 9;
            this.tabMCIGraph.Text = "MCI - Graph";
            this.tabMCIGraph.UseVisualStyleBackColor = true;
            this.tabMCIGraph.Resize += new System.EventHandler(this.tabMCIGraph_Resize);
            // 
            // pnlMciGraph2
            // 
            this.pnlMciGraph2.Controls.Add(this.pnlMciGraph);
            this.pnlMciGraph2.Controls.Add(this.menuMciGraph);
            this.pnlMciGraph2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMciGraph2.Location = new System.Drawing.Point(0, 0);
            this.pnlMciGraph2.Name = "pnlMciGraph2";
            this.pnlMciGraph2.Size = new System.Drawing.Size(776, 511);
            this.pnlMciGraph2.TabIndex = 101;
            // 
            // menuMciGraph
            // 
            this.menuMciGraph.AllowMerge = false;
            this.menuMciGraph.BackColor = System.Drawing.SystemColors.Control;
            this.menuMciGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMciGraph_File,
            this.menuMciGraph_Groups,
            this.menuMciGraph_View,
            this.menuMciGraph_Fit,
            this.menuMciGraph_WA});
            this.menuMciGraph.Location = new System.Drawing.Point(0, 0);
            this.menuMciGraph.Name = "menuMciGraph";
            this.menuMciGraph.Size = new System.Drawing.Size(776, 24);
            this.menuMciGraph.TabIndex = 102;
            this.menuMciGraph.Text = "menuMciGraph";
            // 
            // menuMciGraph_File
            // 
            this.menuMciGraph_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMciGraph_Print,
            this.menuMciGraph_PrintPreview,
            this.menuMciGraph_PageSetup});
            this.menuMciGraph_File.Name = "menuMciGraph_File";
            this.menuMciGraph_File.Size = new System.Drawing.Size(76, 20);
            this.menuMciGraph_File.Text = "MCI &Graph";
            // 
            // menuMciGraph_Print
            // 
            this.menuMciGraph_Print.Name = "menuMciGraph_Print";
            this.menuMciGraph_Print.Size = new System.Drawing.Size(152, 22);
            this.menuMciGraph_Print.Text = "&Print...";
            this.menuMciGraph_Print.Click += new System.EventHandler(this.MciGraphPrint_Click);
            // 
            // menuMciGraph_PrintPreview
            // 
            this.menuMciGraph_PrintPreview.Name = "menuMciGraph_PrintPreview";
            this.menuMciGraph_PrintPreview.Size = new System.Drawing.Size(152, 22);
            this.menuMciGraph_PrintPreview.Text = "Print P&review...";
            this.menuMciGraph_PrintPreview.Click += new System.EventHandler(this.MciGraphPrintPreview_Click);
            // 
            // menuMciGraph_PageSetup
            // 
            this.menuMciGraph_PageSetup.Name = "menuMciGraph_PageSetup";
            this.menuMciGraph_PageSetup.Size = new System.Drawing.Size(152, 22);
            this.menuMciGraph_PageSetup.Text = "Page &Setup...";
            this.menuMciGraph_PageSetup.Click += new System.EventHandler(this.MciGraphPageSetup_Click);
            // 
            // menuMciGraph_Groups
            // 
            this.menuMciGraph_Groups.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.menuMciGraph_Groups.Name = "menuMciGraph_Groups";
            this.menuMciGraph_Groups.Size = new System.Drawing.Size(125, 20);
            this.menuMciGraph_Groups.Text = "Comparison &Groups";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.MciGraphSelectGroups_Click);
            // 
            // menuMciGraph_View
            // 
            this.menuMciGraph_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem16});
            this.menuMciGraph_View.Name = "menuMciGraph_View";
            this.menuMciGraph_View.Size = new System.Drawing.Size(44, 20);
            this.menuMciGraph_View.Text = "&View";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.MciGraphLegend_Click);
            // 
            // menuMciGraph_Fit
            // 
            this.menuMciGraph_Fit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMciGraph_BestFit,
            this.menuMciGraph_WorstFit});
            this.menuMciGraph_Fit.Name = "menuMciGraph_Fit";
            this.menuMciGraph_Fit.Size = new System.Drawing.Size(93, 20);
            this.menuMciGraph_Fit.Text = "Best/Worst &Fit";
            // 
            // menuMciGraph_BestFit
            // 
            this.menuMciGraph_BestFit.Name = "menuMciGraph_BestFit";
            this.menuMciGraph_BestFit.Size = new System.Drawing.Size(268, 22);
            this.menuMciGraph_BestFit.Tag = "MCI";
            this.menuMciGraph_BestFit.Text = "&Best Fit: Weighted Averages (WA)...";
            this.menuMciGraph_BestFit.Click += new System.EventHandler(this.GraphBestFit_Click);
            // 
            // menuMciGraph_WorstFit
            // 
            this.menuMciGraph_WorstFit.Name = "menuMciGraph_WorstFit";
            this.menuMciGraph_WorstFit.Size = new System.Drawing.Size(268, 22);
            this.menuMciGraph_WorstFit.Tag = "MCI";
            this.menuMciGraph_WorstFit.Text = "&Worst Fit: Weighted Averages (WA)...";
            this.menuMciGraph_WorstFit.Click += new System.EventHandler(this.GraphWorstFit_Click);
            // 
            // menuMciGraph_WA
            // 
            this.menuMciGraph_WA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMciGraph_ShowWAList,
            this.menuMciGraph_WADescription});
            this.menuMciGraph_WA.Name = "menuMciGraph_WA";
            this.menuMciGraph_WA.Size = new System.Drawing.Size(151, 20);
            this.menuMciGraph_WA.Text = "&Weighted Averages (WA)";
            // 
            // menuMciGraph_ShowWAList
            // 
            this.menuMciGraph_ShowWAList.Name = "menuMciGraph_ShowWAList";
            this.menuMciGraph_ShowWAList.Size = new System.Drawing.Size(262, 22);
            this.menuMciGraph_ShowWAList.Tag = "MCI";
            this.menuMciGraph_ShowWAList.Text = "Show Weighted Averages &List...";
            this.menuMciGraph_ShowWAList.Click += new System.EventHandler(this.GraphWAList_Click);
            // 
            // menuMciGraph_WADescription
            // 
            this.menuMciGraph_WADescription.Name = "menuMciGraph_WADescription";
            this.menuMciGraph_WADescription.Size = new System.Drawing.Size(262, 22);
            this.menuMciGraph_WADescription.Tag = "MCI";
            this.menuMciGraph_WADescription.Text = "&Description of Weighted Averages...";
            this.menuMciGraph_WADescription.Click += new System.EventHandler(this.MciGraphWADescription_Click);
            // 
            // pnlMciGraph
            // 
            this.pnlMciGraph.Controls.Add(this.zedGraphMci);
            this.pnlMciGraph.Controls.Add(this.statusStrip4);
            this.pnlMciGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMciGraph.Location = new System.Drawing.Point(0, 24);
            this.pnlMciGraph.Name = "pnlMciGraph";
            this.pnlMciGraph.Size = new System.Drawing.Size(776, 487);
            this.pnlMciGraph.TabIndex = 103;
            // 
            // zedGraphMci
            // 
            this.zedGraphMci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphMci.IsShowPointValues = true;
            this.zedGraphMci.Location = new System.Drawing.Point(0, 0);
            this.zedGraphMci.Margin = new System.Windows.Forms.Padding(4);
            this.zedGraphMci.Name = "zedGraphMci";
            this.zedGraphMci.ScrollGrace = 0D;
            this.zedGraphMci.ScrollMaxX = 0D;
            this.zedGraphMci.ScrollMaxY = 0D;
            this.zedGraphMci.ScrollMaxY2 = 0D;
            this.zedGraphMci.ScrollMinX = 0D;
            this.zedGraphMci.ScrollMinY = 0D;
            this.zedGraphMci.ScrollMinY2 = 0D;
            this.zedGraphMci.Size = new System.Drawing.Size(776, 465);
            this.zedGraphMci.TabIndex = 0;
            this.zedGraphMci.UseExtendedPrintDialog = true;
            this.zedGraphMci.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphMci_ContextMenuBuilder);
            // 
            // statusStrip4
            // 
            this.statusStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mciGraphStatusLabel});
            this.statusStrip4.Location = new System.Drawing.Point(0, 465);
            this.statusStrip4.Name = "statusStrip4";
            this.statusStrip4.Size = new System.Drawing.Size(776, 22);
            this.statusStrip4.TabIndex = 1;
            this.statusStrip4.Text = "statusStrip4";
            // 
            // mciGraphStatusLabel
            // 
            this.mciGraphStatusLabel.Name = "mciGraphStatusLabel";
            this.mciGraphStatusLabel.Size = new System.Drawing.Size(152, 17);
            this.mciGraphStatusLabel.Text = "Displayed: Standard Groups";
            // 
            // tabNVMSVT
            // 
            this.tabNVMSVT.BackColor = System.Drawing.Color.Gainsboro;
            this.tabNVMSVT.Controls.Add(this.pnlNvMsvtTab);
            this.tabNVMSVT.Location = new System.Drawing.Point(4, 22);
            this.tabNVMSVT.Name = "tabNVMSVT";
            this.tabNVMSVT.Size = new System.Drawing.Size(776, 511);
            this.tabNVMSVT.TabIndex = 5;
            this.tabNVMSVT.Text = "NV-MSVT";
            this.tabNVMSVT.Paint += new System.Windows.Forms.PaintEventHandler(this.tabNVMSVT_Paint);
            // 
            // pnlNvMsvtTab
            // 
            this.pnlNvMsvtTab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNvMsvtTab.AutoScroll = true;
            this.pnlNvMsvtTab.BackColor = System.Drawing.Color.White;
            this.pnlNvMsvtTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNvMsvtTab.Controls.Add(this.menuNvMsvt);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_CheckChance);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_PoorEffort);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_A1);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_A2);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_PassEasy);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_FRGreater70);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_FRLess70);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_NormRange);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_WeakMem);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_FailA);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail3);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail2);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail1);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail0);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail3_Analysis);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail2_Analysis);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail1_Analysis);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_Fail0_Analysis);
            this.pnlNvMsvtTab.Controls.Add(this.pnlNvMsvt_OrderViolations);
            this.pnlNvMsvtTab.Controls.Add(this.txtNvMsvt_PassChance_Info);
            this.pnlNvMsvtTab.Controls.Add(this.txtNvMsvt_FailChance_Info);
            this.pnlNvMsvtTab.Controls.Add(this.txtNvMsvt_PassA1_Info);
            this.pnlNvMsvtTab.Controls.Add(this.txtNvMsvt_FailA1_Info);
            this.pnlNvMsvtTab.Controls.Add(this.txtNvMsvt_PassA2_Info);
            this.pnlNvMsvtTab.Controls.Add(this.txtNvMsvt_FailA2_Info);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_CritA1);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_CritA2);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_CritB1);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_CritB2);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_CritB3);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_CritD1);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_CritD0);
            this.pnlNvMsvtTab.Controls.Add(this.lblNvMsvt_OrderViolations);
            this.pnlNvMsvtTab.Controls.Add(this.pnl_NvMsvt_Legend);
            this.pnlNvMsvtTab.Controls.Add(this.dgvNvMsvt);
            this.pnlNvMsvtTab.Location = new System.Drawing.Point(-2, 1);
            this.pnlNvMsvtTab.Margin = new System.Windows.Forms.Padding(50);
            this.pnlNvMsvtTab.Name = "pnlNvMsvtTab";
            this.pnlNvMsvtTab.Size = new System.Drawing.Size(779, 507);
            this.pnlNvMsvtTab.TabIndex = 104;
            this.pnlNvMsvtTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlNvMsvtTab_Paint);
            // 
            // menuNvMsvt
            // 
            this.menuNvMsvt.AllowMerge = false;
            this.menuNvMsvt.BackColor = System.Drawing.SystemColors.Control;
            this.menuNvMsvt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNvmsvt_Interpretation,
            this.menuNvmsvt_Flowchart,
            this.menuNvmsvt_Details});
            this.menuNvMsvt.Location = new System.Drawing.Point(0, 0);
            this.menuNvMsvt.Name = "menuNvMsvt";
            this.menuNvMsvt.Size = new System.Drawing.Size(777, 24);
            this.menuNvMsvt.TabIndex = 105;
            this.menuNvMsvt.Text = "menuNvMsvt";
            // 
            // menuNvmsvt_Interpretation
            // 
            this.menuNvmsvt_Interpretation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.menuNvmsvt_InterpretationPageSetup});
            this.menuNvmsvt_Interpretation.Name = "menuNvmsvt_Interpretation";
            this.menuNvmsvt_Interpretation.Size = new System.Drawing.Size(91, 20);
            this.menuNvmsvt_Interpretation.Text = "&Interpretation";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.InterpretationPrint_Click);
            this.toolStripMenuItem11.Click += new System.EventHandler(this.InterpretationPrintPreview_Click);
            // 
            // menuNvmsvt_InterpretationPageSetup
            // 
            this.menuNvmsvt_InterpretationPageSetup.Name = "menuNvmsvt_InterpretationPageSetup";
            this.menuNvmsvt_InterpretationPageSetup.Size = new System.Drawing.Size(180, 22);
            this.menuNvmsvt_InterpretationPageSetup.Tag = "NVMSVT";
            this.menuNvmsvt_InterpretationPageSetup.Text = "Page &Setup...";
            this.menuNvmsvt_InterpretationPageSetup.Click += new System.EventHandler(this.btnWmtMasterPageSetup_Click);
            // 
            // menuNvmsvt_Flowchart
            // 
            this.menuNvmsvt_Flowchart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem13,
            this.toolStripMenuItem15,
            this.toolStripMenuItem18});
            this.menuNvmsvt_Flowchart.Name = "menuNvmsvt_Flowchart";
            this.menuNvmsvt_Flowchart.Size = new System.Drawing.Size(71, 20);
            this.menuNvmsvt_Flowchart.Text = "&Flowchart";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.NvMsvtFlowchartPrint_Click);
            this.toolStripMenuItem15.Click += new System.EventHandler(this.NvMsvtFlowchartPrintPreview_Click);
            this.toolStripMenuItem18.Click += new System.EventHandler(this.NvMsvtFlowchartPageSetup_Click);
            // 
            // menuNvmsvt_Details
            // 
            this.menuNvmsvt_Details.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem20,
            this.toolStripSeparator7,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23,
            this.toolStripMenuItem28,
            this.menuNvmsvt_CritD,
            this.toolStripSeparator8,
            this.toolStripMenuItem35});
            this.menuNvmsvt_Details.Name = "menuNvmsvt_Details";
            this.menuNvmsvt_Details.Size = new System.Drawing.Size(54, 20);
            this.menuNvmsvt_Details.Text = "&Details";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.NvMsvtSummary_Click);
            this.toolStripMenuItem22.Click += new System.EventHandler(this.NvMsvtChance_Click);
            this.toolStripMenuItem26.Click += new System.EventHandler(this.NvMsvtCritA1_Click);
            this.toolStripMenuItem27.Click += new System.EventHandler(this.NvMsvtCritA2_Click);
            this.toolStripMenuItem30.Click += new System.EventHandler(this.NvMsvtCritB1_Click);
            this.toolStripMenuItem32.Click += new System.EventHandler(this.NvMsvtCritB2_Click);
            this.toolStripMenuItem34.Click += new System.EventHandler(this.NvMsvtCritB3_Click);
            this.toolStripMenuItem35.Click += new System.EventHandler(this.NvMsvtOrderViolations_Click);
            // 
            // menuNvmsvt_CritD
            // 
            this.menuNvmsvt_CritD.Name = "menuNvmsvt_CritD";
            this.menuNvmsvt_CritD.Size = new System.Drawing.Size(180, 22);
            this.menuNvmsvt_CritD.Text = "Criterion &D...";
            this.menuNvmsvt_CritD.Click += new System.EventHandler(this.lblNvMsvt_CritD_Click);
        }

        private void InitializeComponentPart2()
        {
            // 
            // pnlNvMsvt_CheckChance
            // 
            this.pnlNvMsvt_CheckChance.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_CheckChance.Controls.Add(this.txtNvMsvt_CheckChance);
            this.pnlNvMsvt_CheckChance.Location = new System.Drawing.Point(9, 194);
            this.pnlNvMsvt_CheckChance.Name = "pnlNvMsvt_CheckChance";
            this.pnlNvMsvt_CheckChance.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_CheckChance.Size = new System.Drawing.Size(87, 64);
            this.pnlNvMsvt_CheckChance.TabIndex = 106;
            // 
            // txtNvMsvt_CheckChance
            // 
            this.txtNvMsvt_CheckChance.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_CheckChance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_CheckChance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_CheckChance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_CheckChance.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_CheckChance.Multiline = true;
            this.txtNvMsvt_CheckChance.Name = "txtNvMsvt_CheckChance";
            this.txtNvMsvt_CheckChance.ReadOnly = true;
            this.txtNvMsvt_CheckChance.Size = new System.Drawing.Size(83, 60);
            this.txtNvMsvt_CheckChance.TabIndex = 0;
            this.txtNvMsvt_CheckChance.Text = "Check Chance";
            this.txtNvMsvt_CheckChance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_PoorEffort
            // 
            this.pnlNvMsvt_PoorEffort.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_PoorEffort.Controls.Add(this.txtNvMsvt_PoorEffort);
            this.pnlNvMsvt_PoorEffort.Location = new System.Drawing.Point(9, 330);
            this.pnlNvMsvt_PoorEffort.Name = "pnlNvMsvt_PoorEffort";
            this.pnlNvMsvt_PoorEffort.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_PoorEffort.Size = new System.Drawing.Size(87, 38);
            this.pnlNvMsvt_PoorEffort.TabIndex = 107;
            // 
            // txtNvMsvt_PoorEffort
            // 
            this.txtNvMsvt_PoorEffort.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_PoorEffort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_PoorEffort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_PoorEffort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_PoorEffort.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_PoorEffort.Multiline = true;
            this.txtNvMsvt_PoorEffort.Name = "txtNvMsvt_PoorEffort";
            this.txtNvMsvt_PoorEffort.ReadOnly = true;
            this.txtNvMsvt_PoorEffort.Size = new System.Drawing.Size(83, 34);
            this.txtNvMsvt_PoorEffort.TabIndex = 0;
            this.txtNvMsvt_PoorEffort.Text = "Poor Effort";
            this.txtNvMsvt_PoorEffort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_A1
            // 
            this.pnlNvMsvt_A1.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_A1.Controls.Add(this.txtNvMsvt_A1);
            this.pnlNvMsvt_A1.Location = new System.Drawing.Point(144, 61);
            this.pnlNvMsvt_A1.Name = "pnlNvMsvt_A1";
            this.pnlNvMsvt_A1.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_A1.Size = new System.Drawing.Size(59, 36);
            this.pnlNvMsvt_A1.TabIndex = 108;
            // 
            // txtNvMsvt_A1
            // 
            this.txtNvMsvt_A1.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_A1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_A1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_A1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_A1.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_A1.Multiline = true;
            this.txtNvMsvt_A1.Name = "txtNvMsvt_A1";
            this.txtNvMsvt_A1.ReadOnly = true;
            this.txtNvMsvt_A1.Size = new System.Drawing.Size(55, 32);
            this.txtNvMsvt_A1.TabIndex = 0;
            this.txtNvMsvt_A1.Text = "A1";
            this.txtNvMsvt_A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_A2
            // 
            this.pnlNvMsvt_A2.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_A2.Controls.Add(this.txtNvMsvt_A2);
            this.pnlNvMsvt_A2.Location = new System.Drawing.Point(250, 61);
            this.pnlNvMsvt_A2.Name = "pnlNvMsvt_A2";
            this.pnlNvMsvt_A2.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_A2.Size = new System.Drawing.Size(59, 36);
            this.pnlNvMsvt_A2.TabIndex = 109;
            // 
            // txtNvMsvt_A2
            // 
            this.txtNvMsvt_A2.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_A2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_A2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_A2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_A2.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_A2.Multiline = true;
            this.txtNvMsvt_A2.Name = "txtNvMsvt_A2";
            this.txtNvMsvt_A2.ReadOnly = true;
            this.txtNvMsvt_A2.Size = new System.Drawing.Size(55, 32);
            this.txtNvMsvt_A2.TabIndex = 0;
            this.txtNvMsvt_A2.Text = "A2";
            this.txtNvMsvt_A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_PassEasy
            // 
            this.pnlNvMsvt_PassEasy.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_PassEasy.Controls.Add(this.txtNvMsvt_PassEasy);
            this.pnlNvMsvt_PassEasy.Location = new System.Drawing.Point(358, 61);
            this.pnlNvMsvt_PassEasy.Name = "pnlNvMsvt_PassEasy";
            this.pnlNvMsvt_PassEasy.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_PassEasy.Size = new System.Drawing.Size(81, 36);
            this.pnlNvMsvt_PassEasy.TabIndex = 110;
            // 
            // txtNvMsvt_PassEasy
            // 
            this.txtNvMsvt_PassEasy.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_PassEasy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_PassEasy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_PassEasy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_PassEasy.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_PassEasy.Multiline = true;
            this.txtNvMsvt_PassEasy.Name = "txtNvMsvt_PassEasy";
            this.txtNvMsvt_PassEasy.ReadOnly = true;
            this.txtNvMsvt_PassEasy.Size = new System.Drawing.Size(77, 32);
            this.txtNvMsvt_PassEasy.TabIndex = 0;
            this.txtNvMsvt_PassEasy.Text = "Pass Easy";
            this.txtNvMsvt_PassEasy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_FRGreater70
            // 
            this.pnlNvMsvt_FRGreater70.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_FRGreater70.Controls.Add(this.txtNvMsvt_FRGreater70);
            this.pnlNvMsvt_FRGreater70.Location = new System.Drawing.Point(502, 21);
            this.pnlNvMsvt_FRGreater70.Name = "pnlNvMsvt_FRGreater70";
            this.pnlNvMsvt_FRGreater70.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_FRGreater70.Size = new System.Drawing.Size(79, 37);
            this.pnlNvMsvt_FRGreater70.TabIndex = 111;
            // 
            // txtNvMsvt_FRGreater70
            // 
            this.txtNvMsvt_FRGreater70.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_FRGreater70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_FRGreater70.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_FRGreater70.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_FRGreater70.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_FRGreater70.Multiline = true;
            this.txtNvMsvt_FRGreater70.Name = "txtNvMsvt_FRGreater70";
            this.txtNvMsvt_FRGreater70.ReadOnly = true;
            this.txtNvMsvt_FRGreater70.Size = new System.Drawing.Size(75, 33);
            this.txtNvMsvt_FRGreater70.TabIndex = 0;
            this.txtNvMsvt_FRGreater70.Text = "FR Greater 70";
            this.txtNvMsvt_FRGreater70.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_FRLess70
            // 
            this.pnlNvMsvt_FRLess70.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_FRLess70.Controls.Add(this.txtNvMsvt_FRLess70);
            this.pnlNvMsvt_FRLess70.Location = new System.Drawing.Point(502, 108);
            this.pnlNvMsvt_FRLess70.Name = "pnlNvMsvt_FRLess70";
            this.pnlNvMsvt_FRLess70.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_FRLess70.Size = new System.Drawing.Size(79, 39);
            this.pnlNvMsvt_FRLess70.TabIndex = 112;
            // 
            // txtNvMsvt_FRLess70
            // 
            this.txtNvMsvt_FRLess70.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_FRLess70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_FRLess70.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_FRLess70.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_FRLess70.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_FRLess70.Multiline = true;
            this.txtNvMsvt_FRLess70.Name = "txtNvMsvt_FRLess70";
            this.txtNvMsvt_FRLess70.ReadOnly = true;
            this.txtNvMsvt_FRLess70.Size = new System.Drawing.Size(75, 35);
            this.txtNvMsvt_FRLess70.TabIndex = 0;
            this.txtNvMsvt_FRLess70.Text = "FR Less 70";
            this.txtNvMsvt_FRLess70.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_NormRange
            // 
            this.pnlNvMsvt_NormRange.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_NormRange.Controls.Add(this.txtNvMsvt_NormRange);
            this.pnlNvMsvt_NormRange.Location = new System.Drawing.Point(628, 7);
            this.pnlNvMsvt_NormRange.Name = "pnlNvMsvt_NormRange";
            this.pnlNvMsvt_NormRange.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_NormRange.Size = new System.Drawing.Size(141, 64);
            this.pnlNvMsvt_NormRange.TabIndex = 113;
            // 
            // txtNvMsvt_NormRange
            // 
            this.txtNvMsvt_NormRange.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_NormRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_NormRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_NormRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_NormRange.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_NormRange.Multiline = true;
            this.txtNvMsvt_NormRange.Name = "txtNvMsvt_NormRange";
            this.txtNvMsvt_NormRange.ReadOnly = true;
            this.txtNvMsvt_NormRange.Size = new System.Drawing.Size(137, 60);
            this.txtNvMsvt_NormRange.TabIndex = 0;
            this.txtNvMsvt_NormRange.Text = "Norm Range";
            this.txtNvMsvt_NormRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_WeakMem
            // 
            this.pnlNvMsvt_WeakMem.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_WeakMem.Controls.Add(this.txtNvMsvt_WeakMem);
            this.pnlNvMsvt_WeakMem.Location = new System.Drawing.Point(628, 96);
            this.pnlNvMsvt_WeakMem.Name = "pnlNvMsvt_WeakMem";
            this.pnlNvMsvt_WeakMem.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_WeakMem.Size = new System.Drawing.Size(141, 62);
            this.pnlNvMsvt_WeakMem.TabIndex = 114;
            // 
            // txtNvMsvt_WeakMem
            // 
            this.txtNvMsvt_WeakMem.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_WeakMem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_WeakMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_WeakMem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_WeakMem.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_WeakMem.Multiline = true;
            this.txtNvMsvt_WeakMem.Name = "txtNvMsvt_WeakMem";
            this.txtNvMsvt_WeakMem.ReadOnly = true;
            this.txtNvMsvt_WeakMem.Size = new System.Drawing.Size(137, 58);
            this.txtNvMsvt_WeakMem.TabIndex = 0;
            this.txtNvMsvt_WeakMem.Text = "Weak Mem";
            this.txtNvMsvt_WeakMem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_FailA
            // 
            this.pnlNvMsvt_FailA.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_FailA.Controls.Add(this.txtNvMsvt_FailA);
            this.pnlNvMsvt_FailA.Location = new System.Drawing.Point(250, 200);
            this.pnlNvMsvt_FailA.Name = "pnlNvMsvt_FailA";
            this.pnlNvMsvt_FailA.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_FailA.Size = new System.Drawing.Size(70, 36);
            this.pnlNvMsvt_FailA.TabIndex = 115;
            // 
            // txtNvMsvt_FailA
            // 
            this.txtNvMsvt_FailA.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_FailA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_FailA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_FailA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_FailA.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_FailA.Multiline = true;
            this.txtNvMsvt_FailA.Name = "txtNvMsvt_FailA";
            this.txtNvMsvt_FailA.ReadOnly = true;
            this.txtNvMsvt_FailA.Size = new System.Drawing.Size(66, 32);
            this.txtNvMsvt_FailA.TabIndex = 0;
            this.txtNvMsvt_FailA.Text = "Fail A";
            this.txtNvMsvt_FailA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail3
            // 
            this.pnlNvMsvt_Fail3.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail3.Controls.Add(this.txtNvMsvt_Fail3);
            this.pnlNvMsvt_Fail3.Location = new System.Drawing.Point(380, 170);
            this.pnlNvMsvt_Fail3.Name = "pnlNvMsvt_Fail3";
            this.pnlNvMsvt_Fail3.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail3.Size = new System.Drawing.Size(80, 36);
            this.pnlNvMsvt_Fail3.TabIndex = 116;
            // 
            // txtNvMsvt_Fail3
            // 
            this.txtNvMsvt_Fail3.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail3.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail3.Multiline = true;
            this.txtNvMsvt_Fail3.Name = "txtNvMsvt_Fail3";
            this.txtNvMsvt_Fail3.ReadOnly = true;
            this.txtNvMsvt_Fail3.Size = new System.Drawing.Size(76, 32);
            this.txtNvMsvt_Fail3.TabIndex = 0;
            this.txtNvMsvt_Fail3.Text = "Fail 3";
            this.txtNvMsvt_Fail3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail2
            // 
            this.pnlNvMsvt_Fail2.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail2.Controls.Add(this.txtNvMsvt_Fail2);
            this.pnlNvMsvt_Fail2.Location = new System.Drawing.Point(380, 220);
            this.pnlNvMsvt_Fail2.Name = "pnlNvMsvt_Fail2";
            this.pnlNvMsvt_Fail2.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail2.Size = new System.Drawing.Size(80, 36);
            this.pnlNvMsvt_Fail2.TabIndex = 117;
            // 
            // txtNvMsvt_Fail2
            // 
            this.txtNvMsvt_Fail2.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail2.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail2.Multiline = true;
            this.txtNvMsvt_Fail2.Name = "txtNvMsvt_Fail2";
            this.txtNvMsvt_Fail2.ReadOnly = true;
            this.txtNvMsvt_Fail2.Size = new System.Drawing.Size(76, 32);
            this.txtNvMsvt_Fail2.TabIndex = 0;
            this.txtNvMsvt_Fail2.Text = "Fail 2";
            this.txtNvMsvt_Fail2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail1
            // 
            this.pnlNvMsvt_Fail1.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail1.Controls.Add(this.txtNvMsvt_Fail1);
            this.pnlNvMsvt_Fail1.Location = new System.Drawing.Point(380, 270);
            this.pnlNvMsvt_Fail1.Name = "pnlNvMsvt_Fail1";
            this.pnlNvMsvt_Fail1.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail1.Size = new System.Drawing.Size(80, 36);
            this.pnlNvMsvt_Fail1.TabIndex = 118;
            // 
            // txtNvMsvt_Fail1
            // 
            this.txtNvMsvt_Fail1.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail1.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail1.Multiline = true;
            this.txtNvMsvt_Fail1.Name = "txtNvMsvt_Fail1";
            this.txtNvMsvt_Fail1.ReadOnly = true;
            this.txtNvMsvt_Fail1.Size = new System.Drawing.Size(76, 32);
            this.txtNvMsvt_Fail1.TabIndex = 0;
            this.txtNvMsvt_Fail1.Text = "Fail 1";
            this.txtNvMsvt_Fail1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail0
            // 
            this.pnlNvMsvt_Fail0.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail0.Controls.Add(this.txtNvMsvt_Fail0);
            this.pnlNvMsvt_Fail0.Location = new System.Drawing.Point(380, 320);
            this.pnlNvMsvt_Fail0.Name = "pnlNvMsvt_Fail0";
            this.pnlNvMsvt_Fail0.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail0.Size = new System.Drawing.Size(80, 36);
            this.pnlNvMsvt_Fail0.TabIndex = 119;
            // 
            // txtNvMsvt_Fail0
            // 
            this.txtNvMsvt_Fail0.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail0.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail0.Multiline = true;
            this.txtNvMsvt_Fail0.Name = "txtNvMsvt_Fail0";
            this.txtNvMsvt_Fail0.ReadOnly = true;
            this.txtNvMsvt_Fail0.Size = new System.Drawing.Size(76, 32);
            this.txtNvMsvt_Fail0.TabIndex = 0;
            this.txtNvMsvt_Fail0.Text = "Fail 0";
            this.txtNvMsvt_Fail0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail3_Analysis
            // 
            this.pnlNvMsvt_Fail3_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail3_Analysis.Controls.Add(this.txtNvMsvt_Fail3_Analysis);
            this.pnlNvMsvt_Fail3_Analysis.Location = new System.Drawing.Point(500, 170);
            this.pnlNvMsvt_Fail3_Analysis.Name = "pnlNvMsvt_Fail3_Analysis";
            this.pnlNvMsvt_Fail3_Analysis.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail3_Analysis.Size = new System.Drawing.Size(120, 36);
            this.pnlNvMsvt_Fail3_Analysis.TabIndex = 120;
            // 
            // txtNvMsvt_Fail3_Analysis
            // 
            this.txtNvMsvt_Fail3_Analysis.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail3_Analysis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail3_Analysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail3_Analysis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail3_Analysis.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail3_Analysis.Multiline = true;
            this.txtNvMsvt_Fail3_Analysis.Name = "txtNvMsvt_Fail3_Analysis";
            this.txtNvMsvt_Fail3_Analysis.ReadOnly = true;
            this.txtNvMsvt_Fail3_Analysis.Size = new System.Drawing.Size(116, 32);
            this.txtNvMsvt_Fail3_Analysis.TabIndex = 0;
            this.txtNvMsvt_Fail3_Analysis.Text = "Fail 3 Analysis";
            this.txtNvMsvt_Fail3_Analysis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail2_Analysis
            // 
            this.pnlNvMsvt_Fail2_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail2_Analysis.Controls.Add(this.txtNvMsvt_Fail2_Analysis);
            this.pnlNvMsvt_Fail2_Analysis.Location = new System.Drawing.Point(500, 220);
            this.pnlNvMsvt_Fail2_Analysis.Name = "pnlNvMsvt_Fail2_Analysis";
            this.pnlNvMsvt_Fail2_Analysis.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail2_Analysis.Size = new System.Drawing.Size(120, 36);
            this.pnlNvMsvt_Fail2_Analysis.TabIndex = 121;
            // 
            // txtNvMsvt_Fail2_Analysis
            // 
            this.txtNvMsvt_Fail2_Analysis.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail2_Analysis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail2_Analysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail2_Analysis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail2_Analysis.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail2_Analysis.Multiline = true;
            this.txtNvMsvt_Fail2_Analysis.Name = "txtNvMsvt_Fail2_Analysis";
            this.txtNvMsvt_Fail2_Analysis.ReadOnly = true;
            this.txtNvMsvt_Fail2_Analysis.Size = new System.Drawing.Size(116, 32);
            this.txtNvMsvt_Fail2_Analysis.TabIndex = 0;
            this.txtNvMsvt_Fail2_Analysis.Text = "Fail 2 Analysis";
            this.txtNvMsvt_Fail2_Analysis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail1_Analysis
            // 
            this.pnlNvMsvt_Fail1_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail1_Analysis.Controls.Add(this.txtNvMsvt_Fail1_Analysis);
            this.pnlNvMsvt_Fail1_Analysis.Location = new System.Drawing.Point(500, 270);
            this.pnlNvMsvt_Fail1_Analysis.Name = "pnlNvMsvt_Fail1_Analysis";
            this.pnlNvMsvt_Fail1_Analysis.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail1_Analysis.Size = new System.Drawing.Size(120, 36);
            this.pnlNvMsvt_Fail1_Analysis.TabIndex = 122;
            // 
            // txtNvMsvt_Fail1_Analysis
            // 
            this.txtNvMsvt_Fail1_Analysis.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail1_Analysis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail1_Analysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail1_Analysis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail1_Analysis.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail1_Analysis.Multiline = true;
            this.txtNvMsvt_Fail1_Analysis.Name = "txtNvMsvt_Fail1_Analysis";
            this.txtNvMsvt_Fail1_Analysis.ReadOnly = true;
            this.txtNvMsvt_Fail1_Analysis.Size = new System.Drawing.Size(116, 32);
            this.txtNvMsvt_Fail1_Analysis.TabIndex = 0;
            this.txtNvMsvt_Fail1_Analysis.Text = "Fail 1 Analysis";
            this.txtNvMsvt_Fail1_Analysis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_Fail0_Analysis
            // 
            this.pnlNvMsvt_Fail0_Analysis.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_Fail0_Analysis.Controls.Add(this.txtNvMsvt_Fail0_Analysis);
            this.pnlNvMsvt_Fail0_Analysis.Location = new System.Drawing.Point(500, 320);
            this.pnlNvMsvt_Fail0_Analysis.Name = "pnlNvMsvt_Fail0_Analysis";
            this.pnlNvMsvt_Fail0_Analysis.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_Fail0_Analysis.Size = new System.Drawing.Size(120, 36);
            this.pnlNvMsvt_Fail0_Analysis.TabIndex = 123;
            // 
            // txtNvMsvt_Fail0_Analysis
            // 
            this.txtNvMsvt_Fail0_Analysis.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_Fail0_Analysis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_Fail0_Analysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_Fail0_Analysis.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_Fail0_Analysis.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_Fail0_Analysis.Multiline = true;
            this.txtNvMsvt_Fail0_Analysis.Name = "txtNvMsvt_Fail0_Analysis";
            this.txtNvMsvt_Fail0_Analysis.ReadOnly = true;
            this.txtNvMsvt_Fail0_Analysis.Size = new System.Drawing.Size(116, 32);
            this.txtNvMsvt_Fail0_Analysis.TabIndex = 0;
            this.txtNvMsvt_Fail0_Analysis.Text = "Fail 0 Analysis";
            this.txtNvMsvt_Fail0_Analysis.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlNvMsvt_OrderViolations
            // 
            this.pnlNvMsvt_OrderViolations.BackColor = System.Drawing.Color.Transparent;
            this.pnlNvMsvt_OrderViolations.Controls.Add(this.txtNvMsvt_OrderViolations);
            this.pnlNvMsvt_OrderViolations.Location = new System.Drawing.Point(660, 219);
            this.pnlNvMsvt_OrderViolations.Name = "pnlNvMsvt_OrderViolations";
            this.pnlNvMsvt_OrderViolations.Padding = new System.Windows.Forms.Padding(2);
            this.pnlNvMsvt_OrderViolations.Size = new System.Drawing.Size(82, 37);
            this.pnlNvMsvt_OrderViolations.TabIndex = 124;
            // 
            // txtNvMsvt_OrderViolations
            // 
            this.txtNvMsvt_OrderViolations.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_OrderViolations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNvMsvt_OrderViolations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNvMsvt_OrderViolations.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_OrderViolations.Location = new System.Drawing.Point(2, 2);
            this.txtNvMsvt_OrderViolations.Multiline = true;
            this.txtNvMsvt_OrderViolations.Name = "txtNvMsvt_OrderViolations";
            this.txtNvMsvt_OrderViolations.ReadOnly = true;
            this.txtNvMsvt_OrderViolations.Size = new System.Drawing.Size(78, 33);
            this.txtNvMsvt_OrderViolations.TabIndex = 0;
            this.txtNvMsvt_OrderViolations.Text = "Order Violations";
            this.txtNvMsvt_OrderViolations.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNvMsvt_PassChance_Info
            // 
            this.txtNvMsvt_PassChance_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_PassChance_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNvMsvt_PassChance_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_PassChance_Info.Location = new System.Drawing.Point(40, 150);
            this.txtNvMsvt_PassChance_Info.Name = "txtNvMsvt_PassChance_Info";
            this.txtNvMsvt_PassChance_Info.ReadOnly = true;
            this.txtNvMsvt_PassChance_Info.Size = new System.Drawing.Size(80, 14);
            this.txtNvMsvt_PassChance_Info.TabIndex = 125;
            this.txtNvMsvt_PassChance_Info.Text = "Pass Chance";
            this.txtNvMsvt_PassChance_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNvMsvt_FailChance_Info
            // 
            this.txtNvMsvt_FailChance_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_FailChance_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNvMsvt_FailChance_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_FailChance_Info.Location = new System.Drawing.Point(58, 290);
            this.txtNvMsvt_FailChance_Info.Name = "txtNvMsvt_FailChance_Info";
            this.txtNvMsvt_FailChance_Info.ReadOnly = true;
            this.txtNvMsvt_FailChance_Info.Size = new System.Drawing.Size(80, 14);
            this.txtNvMsvt_FailChance_Info.TabIndex = 126;
            this.txtNvMsvt_FailChance_Info.Text = "Fail Chance";
            this.txtNvMsvt_FailChance_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNvMsvt_PassA1_Info
            // 
            this.txtNvMsvt_PassA1_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_PassA1_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNvMsvt_PassA1_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_PassA1_Info.Location = new System.Drawing.Point(203, 45);
            this.txtNvMsvt_PassA1_Info.Name = "txtNvMsvt_PassA1_Info";
            this.txtNvMsvt_PassA1_Info.ReadOnly = true;
            this.txtNvMsvt_PassA1_Info.Size = new System.Drawing.Size(46, 14);
            this.txtNvMsvt_PassA1_Info.TabIndex = 127;
            this.txtNvMsvt_PassA1_Info.Text = "Pass A1";
            this.txtNvMsvt_PassA1_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNvMsvt_FailA1_Info
            // 
            this.txtNvMsvt_FailA1_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_FailA1_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNvMsvt_FailA1_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_FailA1_Info.Location = new System.Drawing.Point(150, 150);
            this.txtNvMsvt_FailA1_Info.Name = "txtNvMsvt_FailA1_Info";
            this.txtNvMsvt_FailA1_Info.ReadOnly = true;
            this.txtNvMsvt_FailA1_Info.Size = new System.Drawing.Size(70, 14);
            this.txtNvMsvt_FailA1_Info.TabIndex = 128;
            this.txtNvMsvt_FailA1_Info.Text = "Fail A1";
            this.txtNvMsvt_FailA1_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNvMsvt_PassA2_Info
            // 
            this.txtNvMsvt_PassA2_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_PassA2_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNvMsvt_PassA2_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_PassA2_Info.Location = new System.Drawing.Point(309, 45);
            this.txtNvMsvt_PassA2_Info.Name = "txtNvMsvt_PassA2_Info";
            this.txtNvMsvt_PassA2_Info.ReadOnly = true;
            this.txtNvMsvt_PassA2_Info.Size = new System.Drawing.Size(48, 14);
            this.txtNvMsvt_PassA2_Info.TabIndex = 129;
            this.txtNvMsvt_PassA2_Info.Text = "Pass A2";
            this.txtNvMsvt_PassA2_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNvMsvt_FailA2_Info
            // 
            this.txtNvMsvt_FailA2_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvt_FailA2_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNvMsvt_FailA2_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNvMsvt_FailA2_Info.Location = new System.Drawing.Point(285, 130);
            this.txtNvMsvt_FailA2_Info.Name = "txtNvMsvt_FailA2_Info";
            this.txtNvMsvt_FailA2_Info.ReadOnly = true;
            this.txtNvMsvt_FailA2_Info.Size = new System.Drawing.Size(60, 14);
            this.txtNvMsvt_FailA2_Info.TabIndex = 130;
            this.txtNvMsvt_FailA2_Info.Text = "Fail A2";
            this.txtNvMsvt_FailA2_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblNvMsvt_CritA1
            // 
            this.lblNvMsvt_CritA1.AutoSize = true;
            this.lblNvMsvt_CritA1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_CritA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_CritA1.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_CritA1.Location = new System.Drawing.Point(149, 97);
            this.lblNvMsvt_CritA1.Name = "lblNvMsvt_CritA1";
            this.lblNvMsvt_CritA1.TabIndex = 131;
            this.lblNvMsvt_CritA1.Text = "Crit A1";
            this.lblNvMsvt_CritA1.Click += new System.EventHandler(this.NvMsvtCritA1_Click);
            // 
            // lblNvMsvt_CritA2
            // 
            this.lblNvMsvt_CritA2.AutoSize = true;
            this.lblNvMsvt_CritA2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_CritA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_CritA2.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_CritA2.Location = new System.Drawing.Point(255, 97);
            this.lblNvMsvt_CritA2.Name = "lblNvMsvt_CritA2";
            this.lblNvMsvt_CritA2.TabIndex = 132;
            this.lblNvMsvt_CritA2.Text = "Crit A2";
            this.lblNvMsvt_CritA2.Click += new System.EventHandler(this.NvMsvtCritA2_Click);
            // 
            // lblNvMsvt_CritB1
            // 
            this.lblNvMsvt_CritB1.AutoSize = true;
            this.lblNvMsvt_CritB1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_CritB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_CritB1.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_CritB1.Location = new System.Drawing.Point(250, 240);
            this.lblNvMsvt_CritB1.Name = "lblNvMsvt_CritB1";
            this.lblNvMsvt_CritB1.TabIndex = 133;
            this.lblNvMsvt_CritB1.Text = "Crit B1";
            this.lblNvMsvt_CritB1.Click += new System.EventHandler(this.NvMsvtCritB1_Click);
            // 
            // lblNvMsvt_CritB2
            // 
            this.lblNvMsvt_CritB2.AutoSize = true;
            this.lblNvMsvt_CritB2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_CritB2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_CritB2.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_CritB2.Location = new System.Drawing.Point(250, 256);
            this.lblNvMsvt_CritB2.Name = "lblNvMsvt_CritB2";
            this.lblNvMsvt_CritB2.TabIndex = 134;
            this.lblNvMsvt_CritB2.Text = "Crit B2";
            this.lblNvMsvt_CritB2.Click += new System.EventHandler(this.NvMsvtCritB2_Click);
            // 
            // lblNvMsvt_CritB3
            // 
            this.lblNvMsvt_CritB3.AutoSize = true;
            this.lblNvMsvt_CritB3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_CritB3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_CritB3.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_CritB3.Location = new System.Drawing.Point(250, 272);
            this.lblNvMsvt_CritB3.Name = "lblNvMsvt_CritB3";
            this.lblNvMsvt_CritB3.TabIndex = 135;
            this.lblNvMsvt_CritB3.Text = "Crit B3";
            this.lblNvMsvt_CritB3.Click += new System.EventHandler(this.NvMsvtCritB3_Click);
            // 
            // lblNvMsvt_CritD1
            // 
            this.lblNvMsvt_CritD1.AutoSize = true;
            this.lblNvMsvt_CritD1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_CritD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_CritD1.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_CritD1.Location = new System.Drawing.Point(625, 281);
            this.lblNvMsvt_CritD1.Name = "lblNvMsvt_CritD1";
            this.lblNvMsvt_CritD1.TabIndex = 136;
            this.lblNvMsvt_CritD1.Text = "Crit D1";
            this.lblNvMsvt_CritD1.Click += new System.EventHandler(this.lblNvMsvt_CritD_Click);
            // 
            // lblNvMsvt_CritD0
            // 
            this.lblNvMsvt_CritD0.AutoSize = true;
            this.lblNvMsvt_CritD0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_CritD0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_CritD0.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_CritD0.Location = new System.Drawing.Point(625, 331);
            this.lblNvMsvt_CritD0.Name = "lblNvMsvt_CritD0";
            this.lblNvMsvt_CritD0.TabIndex = 137;
            this.lblNvMsvt_CritD0.Text = "Crit D0";
            this.lblNvMsvt_CritD0.Click += new System.EventHandler(this.lblNvMsvt_CritD_Click);
            // 
            // lblNvMsvt_OrderViolations
            // 
            this.lblNvMsvt_OrderViolations.AutoSize = true;
            this.lblNvMsvt_OrderViolations.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNvMsvt_OrderViolations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNvMsvt_OrderViolations.ForeColor = System.Drawing.Color.Blue;
            this.lblNvMsvt_OrderViolations.Location = new System.Drawing.Point(660, 256);
            this.lblNvMsvt_OrderViolations.Name = "lblNvMsvt_OrderViolations";
            this.lblNvMsvt_OrderViolations.TabIndex = 138;
            this.lblNvMsvt_OrderViolations.Text = "Order Violations";
            this.lblNvMsvt_OrderViolations.Click += new System.EventHandler(this.NvMsvtOrderViolations_Click);
            // 
            // pnl_NvMsvt_Legend
            // 
            this.pnl_NvMsvt_Legend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_NvMsvt_Legend.Controls.Add(this.rchTxt_NvMsvt_Legend);
            this.pnl_NvMsvt_Legend.Location = new System.Drawing.Point(6, 429);
            this.pnl_NvMsvt_Legend.Name = "pnl_NvMsvt_Legend";
            this.pnl_NvMsvt_Legend.Size = new System.Drawing.Size(342, 74);
            this.pnl_NvMsvt_Legend.TabIndex = 139;
            // 
            // rchTxt_NvMsvt_Legend
            // 
            this.rchTxt_NvMsvt_Legend.BackColor = System.Drawing.Color.White;
            this.rchTxt_NvMsvt_Legend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchTxt_NvMsvt_Legend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchTxt_NvMsvt_Legend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchTxt_NvMsvt_Legend.Location = new System.Drawing.Point(0, 0);
            this.rchTxt_NvMsvt_Legend.Name = "rchTxt_NvMsvt_Legend";
            this.rchTxt_NvMsvt_Legend.ReadOnly = true;
            this.rchTxt_NvMsvt_Legend.Size = new System.Drawing.Size(340, 72);
            this.rchTxt_NvMsvt_Legend.TabIndex = 140;
            this.rchTxt_NvMsvt_Legend.Text = "";
            // 
            // dgvNvMsvt
            // 
            System.Windows.Forms.DataGridViewCellStyle nvMsvtCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            nvMsvtCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            nvMsvtCellStyle.BackColor = System.Drawing.SystemColors.Window;
            nvMsvtCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            nvMsvtCellStyle.ForeColor = System.Drawing.Color.Black;
            nvMsvtCellStyle.SelectionBackColor = System.Drawing.Color.White;
            nvMsvtCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            nvMsvtCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNvMsvt.AllowUserToAddRows = false;
            this.dgvNvMsvt.AllowUserToDeleteRows = false;
            this.dgvNvMsvt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNvMsvt.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvNvMsvt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNvMsvt.DefaultCellStyle = nvMsvtCellStyle;
            this.dgvNvMsvt.Location = new System.Drawing.Point(358, 460);
            this.dgvNvMsvt.Name = "dgvNvMsvt";
            this.dgvNvMsvt.ReadOnly = true;
            this.dgvNvMsvt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvNvMsvt.Size = new System.Drawing.Size(411, 43);
            this.dgvNvMsvt.TabIndex = 141;
            // 
            // tabMSVT
            // 
            this.tabMSVT.BackColor = System.Drawing.Color.Gainsboro;
            this.tabMSVT.Controls.Add(this.pnlMsvtTab);
            this.tabMSVT.Location = new System.Drawing.Point(4, 22);
            this.tabMSVT.Name = "tabMSVT";
            this.tabMSVT.Size = new System.Drawing.Size(776, 511);
            this.tabMSVT.TabIndex = 2;
            this.tabMSVT.Text = "MSVT";
            this.tabMSVT.Paint += new System.Windows.Forms.PaintEventHandler(this.tabMSVT_Paint);
            // 
            // pnlMsvtTab
            // 
            this.pnlMsvtTab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMsvtTab.AutoScroll = true;
            this.pnlMsvtTab.BackColor = System.Drawing.Color.White;
            this.pnlMsvtTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsvtTab.Controls.Add(this.menuMsvt);
            this.pnlMsvtTab.Controls.Add(this.lblMsvt_Summary);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_CheckChance);
            this.pnlMsvtTab.Controls.Add(this.lblMsvt_CheckChance);
            this.pnlMsvtTab.Controls.Add(this.txtMsvt_PassChance_Info);
            this.pnlMsvtTab.Controls.Add(this.txtMsvt_FailChance_Info);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_CritA);
            this.pnlMsvtTab.Controls.Add(this.lblMsvt_CritA);
            this.pnlMsvtTab.Controls.Add(this.txtMsvt_PassCritA_Info);
            this.pnlMsvtTab.Controls.Add(this.txtMsvt_FailCritA_Info);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_PassEasy);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_FRGreater60);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_FRLess60);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_NormRange);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_WeakMem);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_FailEasySubs);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_CritB);
            this.pnlMsvtTab.Controls.Add(this.lblMsvt_CritB);
            this.pnlMsvtTab.Controls.Add(this.txtMsvt_CritBMet_Info);
            this.pnlMsvtTab.Controls.Add(this.txtMsvt_CritBNotMet_Info);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_PoorEffort);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_FRProbInvalid);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_PossibleGmip);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_FRCouldBeValid);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_Interpret);
            this.pnlMsvtTab.Controls.Add(this.lblMsvt_CritD);
            this.pnlMsvtTab.Controls.Add(this.pnlMsvt_OrderViolations);
            this.pnlMsvtTab.Controls.Add(this.lblMsvt_OrderViolations);
            this.pnlMsvtTab.Controls.Add(this.lblMsvt_Legend);
            this.pnlMsvtTab.Controls.Add(this.pnl_Msvt_Legend);
            this.pnlMsvtTab.Controls.Add(this.dgvMsvt);
            this.pnlMsvtTab.Location = new System.Drawing.Point(-2, 1);
            this.pnlMsvtTab.Margin = new System.Windows.Forms.Padding(50);
            this.pnlMsvtTab.Name = "pnlMsvtTab";
            this.pnlMsvtTab.Size = new System.Drawing.Size(779, 507);
            this.pnlMsvtTab.TabIndex = 142;
            this.pnlMsvtTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMsvtTab_Paint);
            // 
            // menuMsvt
            // 
            this.menuMsvt.AllowMerge = false;
            this.menuMsvt.BackColor = System.Drawing.SystemColors.Control;
            this.menuMsvt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvt_Interpretation,
            this.menuMsvt_Flowchart,
            this.menuMsvt_Details});
            this.menuMsvt.Location = new System.Drawing.Point(0, 0);
            this.menuMsvt.Name = "menuMsvt";
            this.menuMsvt.Size = new System.Drawing.Size(777, 24);
            this.menuMsvt.TabIndex = 143;
            this.menuMsvt.Text = "menuMsvt";
            // 
            // menuMsvt_Interpretation
            // 
            this.menuMsvt_Interpretation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvt_InterpretationPrint,
            this.menuMsvt_InterpretationPrintPreview,
            this.menuMsvt_InterpretationPageSetup});
            this.menuMsvt_Interpretation.Name = "menuMsvt_Interpretation";
            this.menuMsvt_Interpretation.Size = new System.Drawing.Size(91, 20);
            this.menuMsvt_Interpretation.Text = "&Interpretation";
            // 
            // menuMsvt_InterpretationPrint
            // 
            this.menuMsvt_InterpretationPrint.Name = "menuMsvt_InterpretationPrint";
            this.menuMsvt_InterpretationPrint.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_InterpretationPrint.Tag = "MSVT";
            this.menuMsvt_InterpretationPrint.Text = "&Print Interpretation...";
            this.menuMsvt_InterpretationPrint.Click += new System.EventHandler(this.InterpretationPrint_Click);
            // 
            // menuMsvt_InterpretationPrintPreview
            // 
            this.menuMsvt_InterpretationPrintPreview.Name = "menuMsvt_InterpretationPrintPreview";
            this.menuMsvt_InterpretationPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_InterpretationPrintPreview.Tag = "MSVT";
            this.menuMsvt_InterpretationPrintPreview.Text = "Print P&review...";
            this.menuMsvt_InterpretationPrintPreview.Click += new System.EventHandler(this.InterpretationPrintPreview_Click);
            // 
            // menuMsvt_InterpretationPageSetup
            // 
            this.menuMsvt_InterpretationPageSetup.Name = "menuMsvt_InterpretationPageSetup";
            this.menuMsvt_InterpretationPageSetup.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_InterpretationPageSetup.Tag = "MSVT";
            this.menuMsvt_InterpretationPageSetup.Text = "Page &Setup...";
            this.menuMsvt_InterpretationPageSetup.Click += new System.EventHandler(this.btnWmtMasterPageSetup_Click);
            // 
            // menuMsvt_Flowchart
            // 
            this.menuMsvt_Flowchart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvt_FlowchartPrint,
            this.menuMsvt_FlowchartPrintPreview,
            this.menuMsvt_FlowchartPageSetup});
            this.menuMsvt_Flowchart.Name = "menuMsvt_Flowchart";
            this.menuMsvt_Flowchart.Size = new System.Drawing.Size(71, 20);
            this.menuMsvt_Flowchart.Text = "&Flowchart";
            // 
            // menuMsvt_FlowchartPrint
            // 
            this.menuMsvt_FlowchartPrint.Name = "menuMsvt_FlowchartPrint";
            this.menuMsvt_FlowchartPrint.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_FlowchartPrint.Text = "&Print Flowchart...";
            this.menuMsvt_FlowchartPrint.Click += new System.EventHandler(this.MsvtFlowchartPrint_Click);
            // 
            // menuMsvt_FlowchartPrintPreview
            // 
            this.menuMsvt_FlowchartPrintPreview.Name = "menuMsvt_FlowchartPrintPreview";
            this.menuMsvt_FlowchartPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_FlowchartPrintPreview.Text = "Print P&review...";
            this.menuMsvt_FlowchartPrintPreview.Click += new System.EventHandler(this.MsvtFlowchartPrintPreview_Click);
            // 
            // menuMsvt_FlowchartPageSetup
            // 
            this.menuMsvt_FlowchartPageSetup.Name = "menuMsvt_FlowchartPageSetup";
            this.menuMsvt_FlowchartPageSetup.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_FlowchartPageSetup.Text = "Page &Setup...";
            this.menuMsvt_FlowchartPageSetup.Click += new System.EventHandler(this.MsvtFlowchartPageSetup_Click);
            // 
            // menuMsvt_Details
            // 
            this.menuMsvt_Details.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvt_Summary,
            this.menuMsvt_Chance,
            this.menuMsvt_CritA,
            this.menuMsvt_CritB,
            this.menuMsvt_CritD,
            this.menuMsvt_OrderViolations,
            this.menuMsvt_MesWes});
            this.menuMsvt_Details.Name = "menuMsvt_Details";
            this.menuMsvt_Details.Size = new System.Drawing.Size(54, 20);
            this.menuMsvt_Details.Text = "&Details";
            // 
            // menuMsvt_Summary
            // 
            this.menuMsvt_Summary.Name = "menuMsvt_Summary";
            this.menuMsvt_Summary.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_Summary.Text = "&Summary...";
            this.menuMsvt_Summary.Click += new System.EventHandler(this.MsvtSummary_Click);
            // 
            // menuMsvt_Chance
            // 
            this.menuMsvt_Chance.Name = "menuMsvt_Chance";
            this.menuMsvt_Chance.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_Chance.Text = "&Chance...";
            this.menuMsvt_Chance.Click += new System.EventHandler(this.MsvtChance_Click);
            // 
            // menuMsvt_CritA
            // 
            this.menuMsvt_CritA.Name = "menuMsvt_CritA";
            this.menuMsvt_CritA.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_CritA.Text = "Criterion &A...";
            this.menuMsvt_CritA.Click += new System.EventHandler(this.MsvtCritA_Click);
            // 
            // menuMsvt_CritB
            // 
            this.menuMsvt_CritB.Name = "menuMsvt_CritB";
            this.menuMsvt_CritB.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_CritB.Text = "Criterion &B...";
            this.menuMsvt_CritB.Click += new System.EventHandler(this.MsvtCritB_Click);
            // 
            // menuMsvt_CritD
            // 
            this.menuMsvt_CritD.Name = "menuMsvt_CritD";
            this.menuMsvt_CritD.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_CritD.Text = "Criterion &D...";
            this.menuMsvt_CritD.Click += new System.EventHandler(this.MsvtCritD_Click);
            // 
            // menuMsvt_OrderViolations
            // 
            this.menuMsvt_OrderViolations.Name = "menuMsvt_OrderViolations";
            this.menuMsvt_OrderViolations.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_OrderViolations.Text = "&Order Violations...";
            this.menuMsvt_OrderViolations.Click += new System.EventHandler(this.MsvtOrderViolations_Click);
            // 
            // menuMsvt_MesWes
            // 
            this.menuMsvt_MesWes.Name = "menuMsvt_MesWes";
            this.menuMsvt_MesWes.Size = new System.Drawing.Size(180, 22);
            this.menuMsvt_MesWes.Text = "&MES/WES...";
            this.menuMsvt_MesWes.Click += new System.EventHandler(this.menuMsvt_MesWes_Click);
            // 
            // menuWmt_InterpretationPageSetup
            // 
            this.menuWmt_InterpretationPageSetup.Name = "menuWmt_InterpretationPageSetup";
            this.menuWmt_InterpretationPageSetup.Size = new System.Drawing.Size(180, 22);
            this.menuWmt_InterpretationPageSetup.Tag = "WMT";
            this.menuWmt_InterpretationPageSetup.Text = "Page &Setup...";
            this.menuWmt_InterpretationPageSetup.Click += new System.EventHandler(this.btnWmtMasterPageSetup_Click);
            // 
            // menuWmt_MesWes
            // 
            this.menuWmt_MesWes.Name = "menuWmt_MesWes";
            this.menuWmt_MesWes.Size = new System.Drawing.Size(180, 22);
            this.menuWmt_MesWes.Text = "&MES/WES...";
            this.menuWmt_MesWes.Click += new System.EventHandler(this.menuWmt_MesWes_Click);
            // 
            // lblMsvt_CritD
            // 
            this.lblMsvt_CritD.AutoSize = true;
            this.lblMsvt_CritD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMsvt_CritD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsvt_CritD.ForeColor = System.Drawing.Color.Blue;
            this.lblMsvt_CritD.Location = new System.Drawing.Point(527, 415);
            this.lblMsvt_CritD.Name = "lblMsvt_CritD";
            this.lblMsvt_CritD.TabIndex = 144;
            this.lblMsvt_CritD.Text = "CLICK HERE";
            this.lblMsvt_CritD.Click += new System.EventHandler(this.MsvtCritD_Click);
            // 
            // pnl_Msvt_Legend
            // 
            this.pnl_Msvt_Legend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Msvt_Legend.Controls.Add(this.rchTxt_Msvt_Legend);
            this.pnl_Msvt_Legend.Location = new System.Drawing.Point(6, 429);
            this.pnl_Msvt_Legend.Name = "pnl_Msvt_Legend";
        }
    }
}
