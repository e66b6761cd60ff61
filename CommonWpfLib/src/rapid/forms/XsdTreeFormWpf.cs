/*
 * WinForms XSD tree picker that adds a relative-path mode to XsdTreeForm. When IsAbsolute is off
 * and RelativeXPath is set, a double-clicked node is accepted only if its FullPathEx starts with
 * RelativeXPath and, unless IsIgnorePathsEqual is set, is not equal to it. Otherwise a message is
 * shown and the form stays open. A button copies the selected node's text to the clipboard.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using CommonLib;
using CommonLib.XSD.forms;

namespace CommonWpfLib.rapid.forms
{
    public class XsdTreeFormWpf : XsdTreeForm
    {
        string _rel;

        private Label lblRelative;
        private CheckBox cbAbsolute;
        private Button button2;
        private System.ComponentModel.IContainer components = null;

        public XsdTreeFormWpf()
        {
            InitializeComponent();
            this.IsIgnorePathsEqual = false;
        }

        public bool IsAbsolute
        {
            get { return cbAbsolute.Checked; }
            set { cbAbsolute.Checked = value; }
        }

        public string RelativeXPath
        {
            get { return _rel; }
            set
            {
                _rel = value;
                lblRelative.Text = _rel;
            }
        }

        protected override void dblClick()
        {
            if (node == null)
                return;

            // FullPath is assigned before validation, so it stays set even when the choice is
            // rejected below.
            this.FullPath = node.FullPath;

            if (!IsAbsolute && !string.IsNullOrWhiteSpace(this.RelativeXPath))
            {
                // With RelativeXPath "/a/b", "/a/b/c" passes and "/a/x" fails; this check is
                // case-sensitive, while the equality check below ignores case.
                if (!base.FullPathEx.StartsWith(this.RelativeXPath))
                {
                    Dialog.Tell(string.Format("Выбранный путь ({0}) должен начинаться с относительного пути ({1})",
                        base.FullPathEx, this.RelativeXPath), false);
                    // DialogResult.None keeps the form open so another node can be picked.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (!this.IsIgnorePathsEqual)
                    if (base.FullPathEx.Equals(this.RelativeXPath, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Dialog.Tell(string.Format("Выбранный путь ({0}) не должен полностью соответствовать относительному пути ({1})",
                            base.FullPathEx, this.RelativeXPath), false);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
            }

            base.dblClick();
        }

        public bool IsIgnorePathsEqual { get; set; }

        private void XsdTreeFormWpf_Load(object sender, EventArgs e)
        {
            this.treeView1.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (this.node == null)
                return;
            Clipboard.SetText(this.node.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblRelative = new Label();
            this.cbAbsolute = new CheckBox();
            this.button2 = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = Color.Black;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Visible = false;
            // 
            // lblRelative
            // 
            this.lblRelative.AutoSize = true;
            this.lblRelative.Location = new Point(13, 29);
            this.lblRelative.Name = "lblRelative";
            this.lblRelative.Size = new Size(35, 13);
            this.lblRelative.TabIndex = 6;
            this.lblRelative.Text = "label2";
            // 
            // cbAbsolute
            // 
            this.cbAbsolute.AutoSize = true;
            this.cbAbsolute.Location = new Point(145, 484);
            this.cbAbsolute.Name = "cbAbsolute";
            this.cbAbsolute.Size = new Size(115, 17);
            this.cbAbsolute.TabIndex = 7;
            this.cbAbsolute.Text = "Абсолютный путь";
            this.cbAbsolute.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new Point(352, 480);
            this.button2.Name = "button2";
            this.button2.Size = new Size(196, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Скопировать имя в буфер";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // XsdTreeFormWpf
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(598, 628);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.lblRelative);
            this.Controls.Add(this.cbAbsolute);
            this.Name = "XsdTreeFormWpf";
            this.Text = "XsdTreeFormWpf";
            this.Load += new EventHandler(this.XsdTreeFormWpf_Load);
            this.Controls.SetChildIndex(this.cbAbsolute, 0);
            this.Controls.SetChildIndex(this.lblRelative, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
