using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ActivationSoftware.Utils;

namespace ActivationSoftware.Telas
{
    public class ReturnScreen : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private string retorno = string.Empty;
        private List<PelrizoPair> pares;

        public ReturnScreen(List<PelrizoPair> pares)
        {
            this.pares = pares;
            InitializeComponent();
            fillTextbox();
        }

        public ReturnScreen(string s) 
        {
            this.retorno = s;
            InitializeComponent();
            fillTextbox();
        }

        #region Methods

        private void fillTextbox() {
            if (pares != null)
            {
                for(int i = 0; i < pares.Count;i++)
                {
                    PelrizoPair par = pares[i];
                    if ((par.Value.CompareTo("") != 0) && (par.Value.CompareTo("000.000.000.000") != 0))
                    {
                        AddRow(par.Key, par.Value);
                    }
                }
            }

            this.btSave.Focus();
        }

        private void AddRow(string key, string value) 
        {
            TextBox col1 = new TextBox();
            col1.Multiline = false;
            col1.ReadOnly = true;
            col1.Font = new System.Drawing.Font(col1.Font, System.Drawing.FontStyle.Bold);
            col1.Font = new System.Drawing.Font(col1.Font, System.Drawing.FontStyle.Regular);
            col1.Dock = DockStyle.Fill;
            col1.Text = key;
            col1.TextAlign = HorizontalAlignment.Right;

            TextBox col2 = new TextBox();
            col2.Multiline = false;
            col2.ReadOnly = true;
            col2.Font = new System.Drawing.Font(col1.Font, System.Drawing.FontStyle.Bold);
            col2.Font = new System.Drawing.Font(col1.Font, System.Drawing.FontStyle.Regular);
            col2.AutoSize = true;
            col2.Dock = DockStyle.Fill;
            if (value.Length > 60)
            {
                col2.Text = value.Substring(0, 30);
                col2.Text += "...";
            }
            else
            {
                col2.Text = value;
            }
            col2.TextAlign = HorizontalAlignment.Left;

            /* Inclui uma nova linha na tabela. */
            int tableRow = AddTableRow();

            /* Adiciona os campos à tabela. */
            this.tablePanel.Controls.Add(col1, 0, tableRow);
            if (value != null)
            {
                this.tablePanel.Controls.Add(col2, 1, tableRow);
            }
        }

        int AddTableRow() 
        {
            int rowindex = this.tablePanel.RowCount++;
            RowStyle row = new RowStyle(SizeType.Absolute);
            row.Height = 20;
            this.tablePanel.RowStyles.Add(row);
            return rowindex;
        }
        #endregion

        #region Events
        private void btOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            this.sfdReturn.ShowDialog();
        }

        private void sfdReturn_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                String resultado = "";
                for(int i = 0; i < pares.Count;i++)
                {
                    PelrizoPair par = pares[i];
                    if ((par.Value.CompareTo("") != 0) && (par.Value.CompareTo("000.000.000.000") != 0))
                    {
                        resultado = resultado + par.Key + ": " + par.Value + Environment.NewLine;
                    }
                }
                File.WriteAllText(this.sfdReturn.FileName, resultado);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Components
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.SaveFileDialog sfdReturn;
        private TableLayoutPanel tablePanel;
        private Label lblCampo;
        private Label lblValor;
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnScreen));
            this.btOk = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.sfdReturn = new System.Windows.Forms.SaveFileDialog();
            this.tablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblCampo = new System.Windows.Forms.Label();
            this.lblValor = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(378, 277);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(94, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btSave
            // 
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSave.Location = new System.Drawing.Point(241, 277);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(93, 23);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Salvar";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // sfdReturn
            // 
            this.sfdReturn.Filter = "Text File | *.txt";
            this.sfdReturn.Title = "Salvar arquivo de retorno";
            this.sfdReturn.FileOk += new System.ComponentModel.CancelEventHandler(this.sfdReturn_FileOk);
            // 
            // tablePanel
            // 
            this.tablePanel.AutoScroll = true;
            this.tablePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanel.ColumnCount = 2;
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanel.Location = new System.Drawing.Point(12, 29);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.RowCount = 1;
            this.tablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanel.Size = new System.Drawing.Size(460, 240);
            this.tablePanel.TabIndex = 3;
            // 
            // lblCampo
            // 
            this.lblCampo.AutoSize = true;
            this.lblCampo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampo.Location = new System.Drawing.Point(173, 9);
            this.lblCampo.Name = "lblCampo";
            this.lblCampo.Size = new System.Drawing.Size(57, 17);
            this.lblCampo.TabIndex = 4;
            this.lblCampo.Text = "Campo";
            this.lblCampo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValor.Location = new System.Drawing.Point(255, 9);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(46, 17);
            this.lblValor.TabIndex = 5;
            this.lblValor.Text = "Valor";
            this.lblValor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReturnScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 312);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.lblCampo);
            this.Controls.Add(this.tablePanel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 350);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 350);
            this.Name = "ReturnScreen";
            this.Text = "Retorno do S@T";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
