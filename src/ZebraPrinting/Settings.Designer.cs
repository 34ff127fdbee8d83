using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;

namespace ZebraPrinting
{
	public partial class Settings : Form
	{
		private IContainer components;

		private Button btnSave;

		private Button btnCancel;

		private Label label1;

		private Label label2;

		private Label label3;

		private TextBox txtImagePath;

		private TextBox txtMachinePath;

		private TextBox txtPrinterIP;

		private Label label4;

		private TextBox txtPrinterPort;

		private FolderBrowserDialog folderBrowserDialog;

		private Button btnBrowseMachine;

		private Button btnBrowseTemplate;

		private Button btnBrowseImage;

		private TextBox txtTimeout;

		private Label label5;

		private Button btnPing;

		private TextBox txtTemplatePath;

		private Label label6;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings));
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.txtImagePath = new TextBox();
			this.txtMachinePath = new TextBox();
			this.txtTemplatePath = new TextBox();
			this.label4 = new Label();
			this.txtPrinterPort = new TextBox();
			this.folderBrowserDialog = new FolderBrowserDialog();
			this.btnBrowseImage = new Button();
			this.btnBrowseMachine = new Button();
			this.btnBrowseTemplate = new Button();
			this.txtPrinterIP = new TextBox();
			this.label5 = new Label();
			this.btnPing = new Button();
			this.txtTimeout = new TextBox();
			this.label6 = new Label();
			this.SuspendLayout();
			this.btnSave.Location = new Point(BlobReader.ReadInt32(1472), BlobReader.ReadInt32(1476));
			this.btnSave.Name = BlobStringReader.ReadString(3729);
			this.btnSave.Size = new Size(BlobReader.ReadInt32(1480), BlobReader.ReadInt32(1484));
			this.btnSave.TabIndex = BlobReader.ReadInt32(1488);
			this.btnSave.Text = BlobStringReader.ReadString(3744);
			this.btnSave.UseVisualStyleBackColor = BlobReader.ReadInt32(1492) != 0;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.Location = new Point(BlobReader.ReadInt32(1496), BlobReader.ReadInt32(1500));
			this.btnCancel.Name = BlobStringReader.ReadString(3755);
			this.btnCancel.Size = new Size(BlobReader.ReadInt32(1504), BlobReader.ReadInt32(1508));
			this.btnCancel.TabIndex = BlobReader.ReadInt32(1512);
			this.btnCancel.Text = BlobStringReader.ReadString(3774);
			this.btnCancel.UseVisualStyleBackColor = BlobReader.ReadInt32(1516) != 0;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.label1.AutoSize = BlobReader.ReadInt32(1520) != 0;
			this.label1.Location = new Point(BlobReader.ReadInt32(1524), BlobReader.ReadInt32(1528));
			this.label1.Name = BlobStringReader.ReadString(885);
			this.label1.Size = new Size(BlobReader.ReadInt32(1532), BlobReader.ReadInt32(1536));
			this.label1.TabIndex = BlobReader.ReadInt32(1540);
			this.label1.Text = BlobStringReader.ReadString(3789);
			this.label2.AutoSize = BlobReader.ReadInt32(1544) != 0;
			this.label2.Location = new Point(BlobReader.ReadInt32(1548), BlobReader.ReadInt32(1552));
			this.label2.Name = BlobStringReader.ReadString(3828);
			this.label2.Size = new Size(BlobReader.ReadInt32(1556), BlobReader.ReadInt32(1560));
			this.label2.TabIndex = BlobReader.ReadInt32(1564);
			this.label2.Text = BlobStringReader.ReadString(3841);
			this.label3.AutoSize = BlobReader.ReadInt32(1568) != 0;
			this.label3.Location = new Point(BlobReader.ReadInt32(1572), BlobReader.ReadInt32(1576));
			this.label3.Name = BlobStringReader.ReadString(3554);
			this.label3.Size = new Size(BlobReader.ReadInt32(1580), BlobReader.ReadInt32(1584));
			this.label3.TabIndex = BlobReader.ReadInt32(1588);
			this.label3.Text = BlobStringReader.ReadString(3878);
			this.txtImagePath.Location = new Point(BlobReader.ReadInt32(1592), BlobReader.ReadInt32(1596));
			this.txtImagePath.Name = BlobStringReader.ReadString(3915);
			this.txtImagePath.Size = new Size(BlobReader.ReadInt32(1600), BlobReader.ReadInt32(1604));
			this.txtImagePath.TabIndex = BlobReader.ReadInt32(1608);
			this.txtImagePath.Text = BlobStringReader.ReadString(3954);
			this.txtMachinePath.Location = new Point(BlobReader.ReadInt32(1612), BlobReader.ReadInt32(1616));
			this.txtMachinePath.Name = BlobStringReader.ReadString(3961);
			this.txtMachinePath.Size = new Size(BlobReader.ReadInt32(1620), BlobReader.ReadInt32(1624));
			this.txtMachinePath.TabIndex = BlobReader.ReadInt32(1628);
			this.txtMachinePath.Text = BlobStringReader.ReadString(3954);
			this.txtTemplatePath.Location = new Point(BlobReader.ReadInt32(1632), BlobReader.ReadInt32(1636));
			this.txtTemplatePath.Name = BlobStringReader.ReadString(3998);
			this.txtTemplatePath.Size = new Size(BlobReader.ReadInt32(1640), BlobReader.ReadInt32(1644));
			this.txtTemplatePath.TabIndex = BlobReader.ReadInt32(1648);
			this.txtTemplatePath.Text = BlobStringReader.ReadString(3954);
			this.label4.AutoSize = BlobReader.ReadInt32(1652) != 0;
			this.label4.Location = new Point(BlobReader.ReadInt32(1656), BlobReader.ReadInt32(1660));
			this.label4.Name = BlobStringReader.ReadString(3250);
			this.label4.Size = new Size(BlobReader.ReadInt32(1664), BlobReader.ReadInt32(1668));
			this.label4.TabIndex = BlobReader.ReadInt32(1672);
			this.label4.Text = BlobStringReader.ReadString(4035);
			this.txtPrinterPort.Location = new Point(BlobReader.ReadInt32(1676), BlobReader.ReadInt32(1680));
			this.txtPrinterPort.Name = BlobStringReader.ReadString(4070);
			this.txtPrinterPort.Size = new Size(BlobReader.ReadInt32(1684), BlobReader.ReadInt32(1688));
			this.txtPrinterPort.TabIndex = BlobReader.ReadInt32(1692);
			this.btnBrowseImage.Location = new Point(BlobReader.ReadInt32(1696), BlobReader.ReadInt32(1700));
			this.btnBrowseImage.Name = BlobStringReader.ReadString(4105);
			this.btnBrowseImage.Size = new Size(BlobReader.ReadInt32(1704), BlobReader.ReadInt32(1708));
			this.btnBrowseImage.TabIndex = BlobReader.ReadInt32(1712);
			this.btnBrowseImage.Text = BlobStringReader.ReadString(4144);
			this.btnBrowseImage.UseVisualStyleBackColor = BlobReader.ReadInt32(1716) != 0;
			this.btnBrowseImage.Click += new EventHandler(this.btnBrowseImage_Click);
			this.btnBrowseMachine.Location = new Point(BlobReader.ReadInt32(1720), BlobReader.ReadInt32(1724));
			this.btnBrowseMachine.Name = BlobStringReader.ReadString(4151);
			this.btnBrowseMachine.Size = new Size(BlobReader.ReadInt32(1728), BlobReader.ReadInt32(1732));
			this.btnBrowseMachine.TabIndex = BlobReader.ReadInt32(1736);
			this.btnBrowseMachine.Text = BlobStringReader.ReadString(4144);
			this.btnBrowseMachine.UseVisualStyleBackColor = BlobReader.ReadInt32(1740) != 0;
			this.btnBrowseMachine.Click += new EventHandler(this.btnBrowseMachine_Click);
			this.btnBrowseTemplate.Location = new Point(BlobReader.ReadInt32(1744), BlobReader.ReadInt32(1748));
			this.btnBrowseTemplate.Name = BlobStringReader.ReadString(4188);
			this.btnBrowseTemplate.Size = new Size(BlobReader.ReadInt32(1752), BlobReader.ReadInt32(1756));
			this.btnBrowseTemplate.TabIndex = BlobReader.ReadInt32(1760);
			this.btnBrowseTemplate.Text = BlobStringReader.ReadString(4144);
			this.btnBrowseTemplate.UseVisualStyleBackColor = BlobReader.ReadInt32(1764) != 0;
			this.btnBrowseTemplate.Click += new EventHandler(this.btnBrowseTemplate_Click);
			this.txtPrinterIP.Location = new Point(BlobReader.ReadInt32(1768), BlobReader.ReadInt32(1772));
			this.txtPrinterIP.Name = BlobStringReader.ReadString(4225);
			this.txtPrinterIP.Size = new Size(BlobReader.ReadInt32(1776), BlobReader.ReadInt32(1780));
			this.txtPrinterIP.TabIndex = BlobReader.ReadInt32(1784);
			this.label5.AutoSize = BlobReader.ReadInt32(1788) != 0;
			this.label5.Location = new Point(BlobReader.ReadInt32(1792), BlobReader.ReadInt32(1796));
			this.label5.Name = BlobStringReader.ReadString(4264);
			this.label5.Size = new Size(BlobReader.ReadInt32(1800), BlobReader.ReadInt32(1804));
			this.label5.TabIndex = BlobReader.ReadInt32(1808);
			this.label5.Text = BlobStringReader.ReadString(4277);
			this.btnPing.Location = new Point(BlobReader.ReadInt32(1812), BlobReader.ReadInt32(1816));
			this.btnPing.Name = BlobStringReader.ReadString(4316);
			this.btnPing.Size = new Size(BlobReader.ReadInt32(1820), BlobReader.ReadInt32(1824));
			this.btnPing.TabIndex = BlobReader.ReadInt32(1828);
			this.btnPing.Text = BlobStringReader.ReadString(4345);
			this.btnPing.UseVisualStyleBackColor = BlobReader.ReadInt32(1832) != 0;
			this.btnPing.Click += new EventHandler(this.btnPing_Click);
			this.txtTimeout.Location = new Point(BlobReader.ReadInt32(1836), BlobReader.ReadInt32(1840));
			this.txtTimeout.Name = BlobStringReader.ReadString(4376);
			this.txtTimeout.Size = new Size(BlobReader.ReadInt32(1844), BlobReader.ReadInt32(1848));
			this.txtTimeout.TabIndex = BlobReader.ReadInt32(1852);
			this.label6.AutoSize = BlobReader.ReadInt32(1856) != 0;
			this.label6.Location = new Point(BlobReader.ReadInt32(1860), BlobReader.ReadInt32(1864));
			this.label6.Name = BlobStringReader.ReadString(3341);
			this.label6.Size = new Size(BlobReader.ReadInt32(1868), BlobReader.ReadInt32(1872));
			this.label6.TabIndex = BlobReader.ReadInt32(1876);
			this.label6.Text = BlobStringReader.ReadString(4413);
			this.AutoScaleDimensions = new SizeF(BlobReader.ReadSingle(1880), BlobReader.ReadSingle(1884));
			this.AutoScaleMode = (AutoScaleMode)BlobReader.ReadInt32(1888);
			this.ClientSize = new Size(BlobReader.ReadInt32(1892), BlobReader.ReadInt32(1896));
			this.Controls.Add(this.txtTimeout);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnPing);
			this.Controls.Add(this.txtPrinterIP);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnBrowseTemplate);
			this.Controls.Add(this.btnBrowseMachine);
			this.Controls.Add(this.btnBrowseImage);
			this.Controls.Add(this.txtPrinterPort);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtTemplatePath);
			this.Controls.Add(this.txtMachinePath);
			this.Controls.Add(this.txtImagePath);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = (FormBorderStyle)BlobReader.ReadInt32(1900);
			this.Icon = (Icon)resources.GetObject(BlobStringReader.ReadString(983));
			this.MaximizeBox = BlobReader.ReadInt32(1904) != 0;
			this.MinimizeBox = BlobReader.ReadInt32(1908) != 0;
			this.Name = BlobStringReader.ReadString(4450);
			this.ShowInTaskbar = BlobReader.ReadInt32(1912) != 0;
			this.StartPosition = (FormStartPosition)BlobReader.ReadInt32(1916);
			this.Text = BlobStringReader.ReadString(4467);
			this.Load += new EventHandler(this.Settings_Load);
			this.ResumeLayout(BlobReader.ReadInt32(1920) != 0);
			this.PerformLayout();
		}
	}
}
