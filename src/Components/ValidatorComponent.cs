using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActivationSoftware.Components
{
    /// <summary>
    /// Campo das telas: um rótulo sobre uma MaskedTextBox. Cada mudança de texto roda todas as
    /// validações, marca o campo com ToolTipText como dica quando uma falha e chama
    /// TextChangedCallback, onde as telas ligam e desligam seus botões.
    /// </summary>
    public class ValidatorComponent : UserControl
    {
        public delegate bool Validator(String text);
        public delegate void OnTextChangedCallback();

        private List<Validator> validations = new List<Validator>();
        private OnTextChangedCallback textChangedCallback;
        private String toolTipText = "";

        public ValidatorComponent()
        {
            InitializeComponent();
        }

        public String LabelText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public MaskedTextBox MaskedTextBox
        {
            get { return mtbText; }
        }

        public OnTextChangedCallback TextChangedCallback
        {
            get { return textChangedCallback; }
            set { textChangedCallback = value; }
        }

        public String ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        /// <summary>
        /// Verdadeiro quando todas as validações passam no texto atual.
        /// </summary>
        public bool IsValid
        {
            get
            {
                foreach (Validator validation in validations)
                {
                    if (!validation(mtbText.Text))
                        return false;
                }
                return true;
            }
        }

        public void addValidation(Validator validation)
        {
            validations.Add(validation);
        }

        /// <summary>
        /// Esvazia o campo e tira a marca; a mudança de texto ainda chama TextChangedCallback.
        /// </summary>
        public void clear()
        {
            mtbText.Text = "";
            mark(true);
        }

        public void clearEventHandler(object sender, EventArgs e)
        {
            clear();
        }

        /// <summary>
        /// Valida de novo o texto atual, sem edição, e marca ou desmarca o campo.
        /// </summary>
        public void recheck()
        {
            mark(IsValid);
        }

        private void mark(bool valid)
        {
            // A dica é lida depois das validações, que podem trocá-la (TabPageAssociar).
            mtbText.BackColor = valid ? SystemColors.Window : Color.MistyRose;
            toolTip.SetToolTip(mtbText, valid ? "" : toolTipText);
        }

        private void mtbText_TextChanged(object sender, EventArgs e)
        {
            recheck();
            if (textChangedCallback != null)
                textChangedCallback();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label lblText;
        private MaskedTextBox mtbText;
        private ToolTip toolTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblText = new System.Windows.Forms.Label();
            this.mtbText = new System.Windows.Forms.MaskedTextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.TabIndex = 0;
            // 
            // mtbText
            // 
            this.mtbText.Location = new System.Drawing.Point(0, 15);
            this.mtbText.Name = "mtbText";
            this.mtbText.Size = new System.Drawing.Size(250, 20);
            this.mtbText.TabIndex = 1;
            this.mtbText.TextChanged += new System.EventHandler(this.mtbText_TextChanged);
            // 
            // ValidatorComponent
            // 
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.mtbText);
            this.Name = "ValidatorComponent";
            this.Size = new System.Drawing.Size(258, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
