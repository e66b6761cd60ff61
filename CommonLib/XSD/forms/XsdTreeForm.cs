/*
 * Shows a schema as a tree of element and attribute nodes and lets the user pick one. LoadTree
 * builds the tree from Parser.Roots and tags each TreeNode with its XsdNodeInfo. Selecting a node
 * stores it in the node field and shows its xpath, documentation, base type and facets. A double
 * click or the button calls dblClick, which copies the node's tree path into FullPath and sets
 * DialogResult to OK, unless an attribute is picked without AllowAttributeSelection. openToNode
 * can preselect a path.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;

namespace CommonLib.XSD.forms
{
	/// <summary>
	/// Дерево элементов и атрибутов XSD-схемы для выбора xpath. Атрибуты показаны как "@имя",
	/// выбор - двойным щелчком или кнопкой, после чего форма закрывается с DialogResult.OK.
	/// </summary>
	public class XsdTreeForm : Form
	{
		/// <summary>
		/// This is also the TreeView PathSeparator, so node.FullPath joins node texts with "/" and
		/// FullPathEx only has to add a leading one.
		/// </summary>
		const string PATH_SEPARATOR = "/";
		/// <summary>
		/// The link text doubles as the toggle state that linkLabel1_LinkClicked compares against.
		/// </summary>
		const string EXPAND_ALL = "Развернуть всё";
		const string COLLAPSE_ALL = "Свернуть всё";

		protected TreeView treeView1;
		protected RichTextBox richTextBox1;
		protected Panel panel1;
		protected Label label1;
		protected Button button1;
		protected LinkLabel linkLabel1;
		/// <summary>Выбранный в дереве узел.</summary>
		protected TreeNode node;

		public XsdTreeForm()
		{
			InitializeComponent();
		}

		/// <summary>Путь выбранного узла в дереве ("Файл/Документ/@КНД").</summary>
		public string FullPath { get; set; }

		/// <summary>xpath выбранного узла от корня документа ("/Файл/Документ/@КНД").</summary>
		public string FullPathEx
		{
			get
			{
				if (string.IsNullOrEmpty(FullPath)) return FullPath;
				return PATH_SEPARATOR + FullPath;
			}
		}

		/// <summary>Можно ли выбрать атрибут, а не только элемент.</summary>
		public bool AllowAttributeSelection { get; set; }

		public void LoadTree(string xsdPath)
		{
			var parser = new Parser(xsdPath);
			treeView1.BeginUpdate();
			treeView1.Nodes.Clear();
			foreach (var info in parser.Roots)
				treeView1.Nodes.Add(createNode(info));
			if (treeView1.Nodes.Count > 0) treeView1.Nodes[0].Expand();
			treeView1.EndUpdate();
			// The old selection pointed into the cleared nodes, so node and FullPath start empty.
			node = null;
			FullPath = null;
			Text = "Схема: " + System.IO.Path.GetFileName(xsdPath);
		}

		static TreeNode createNode(XsdNodeInfo info)
		{
			// Attributes get an "@" prefix, so their text matches attribute steps of an xpath when
			// openToNode compares names.
			var tn = new TreeNode(info.IsAttribute ? "@" + info.Name : info.Name);
			tn.Tag = info;
			if (info.IsAttribute) tn.ForeColor = Color.Blue;
			foreach (var child in info.Children)
				tn.Nodes.Add(createNode(child));
			return tn;
		}

		/// <summary>
		/// Раскрывает дерево по xpath ("/Файл/Документ") и выделяет самый глубокий найденный узел.
		/// </summary>
		public void openToNode(string xpath)
		{
			TreeNodeCollection level = treeView1.Nodes;
			TreeNode found = null;
			foreach (string part in xpath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Predicates such as "[2]" are dropped. The walk stops at the first step with no
				// match, so "/A/B/C" with no C under B selects B.
				string name = part.Split('[')[0].Trim();
				TreeNode next = null;
				foreach (TreeNode tn in level)
					if (tn.Text == name) { next = tn; break; }
				if (next == null) break;
				found = next;
				level = next.Nodes;
			}
			if (found == null) return;
			found.Expand();
			treeView1.SelectedNode = found;
			found.EnsureVisible();
			node = found;
		}

		/// <summary>
		/// Выбор узла: атрибут принимается только при AllowAttributeSelection.
		/// </summary>
		protected virtual void dblClick()
		{
			if (node == null) return;
			var info = node.Tag as XsdNodeInfo;
			if (info != null && info.IsAttribute && !AllowAttributeSelection)
			{
				MessageBox.Show(this, "Здесь можно выбрать только элемент, а не атрибут", Text);
				// None keeps the form open so that another node can be chosen.
				DialogResult = DialogResult.None;
				return;
			}
			FullPath = node.FullPath;
			DialogResult = DialogResult.OK;
		}

		void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			node = e.Node;
			richTextBox1.Text = describe(node);
		}

		static string describe(TreeNode tn)
		{
			var info = tn.Tag as XsdNodeInfo;
			if (info == null) return "";
			var b = new StringBuilder();
			b.AppendLine(info.XPath);
			if (!string.IsNullOrEmpty(info.Documentation)) b.AppendLine(info.Documentation);
			// anyType is the root of every schema type and tells nothing about the node.
			if (!string.IsNullOrEmpty(info.BaseTypeName) && info.BaseTypeName != "anyType")
				b.AppendLine("Тип: " + info.BaseTypeName);
			foreach (XmlSchemaFacet f in info.Facets)
				b.AppendLine(f.GetType().Name.Replace("XmlSchema", "").Replace("Facet", "") + ": " + f.Value);
			return b.ToString();
		}

		void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			node = e.Node;
			dblClick();
		}

		void button1_Click(object sender, EventArgs e)
		{
			dblClick();
		}

		void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			treeView1.BeginUpdate();
			if (linkLabel1.Text == EXPAND_ALL)
			{
				treeView1.ExpandAll();
				linkLabel1.Text = COLLAPSE_ALL;
			}
			else
			{
				treeView1.CollapseAll();
				linkLabel1.Text = EXPAND_ALL;
			}
			// EnsureVisible re-expands the selection's ancestors, so collapsing all still leaves
			// the current node in view.
			if (treeView1.SelectedNode != null) treeView1.SelectedNode.EnsureVisible();
			treeView1.EndUpdate();
		}

		void InitializeComponent()
		{
			treeView1 = new TreeView();
			richTextBox1 = new RichTextBox();
			panel1 = new Panel();
			label1 = new Label();
			button1 = new Button();
			linkLabel1 = new LinkLabel();
			panel1.SuspendLayout();
			SuspendLayout();

			label1.AutoSize = true;
			label1.Location = new Point(13, 9);
			label1.Name = "label1";
			label1.Text = "Выберите узел двойным щелчком:";

			linkLabel1.AutoSize = true;
			linkLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			linkLabel1.Location = new Point(480, 9);
			linkLabel1.Name = "linkLabel1";
			linkLabel1.Text = EXPAND_ALL;
			linkLabel1.LinkClicked += linkLabel1_LinkClicked;

			treeView1.Dock = DockStyle.Fill;
			treeView1.HideSelection = false;
			treeView1.PathSeparator = PATH_SEPARATOR;
			treeView1.Name = "treeView1";
			treeView1.AfterSelect += treeView1_AfterSelect;
			treeView1.NodeMouseDoubleClick += treeView1_NodeMouseDoubleClick;

			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panel1.Location = new Point(13, 48);
			panel1.Size = new Size(572, 425);
			panel1.Name = "panel1";
			panel1.Controls.Add(treeView1);

			button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			button1.Location = new Point(13, 480);
			button1.Size = new Size(120, 23);
			button1.Name = "button1";
			button1.Text = "Выбрать";
			button1.UseVisualStyleBackColor = true;
			button1.Click += button1_Click;

			richTextBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			richTextBox1.Location = new Point(13, 512);
			richTextBox1.Size = new Size(572, 104);
			richTextBox1.Name = "richTextBox1";
			richTextBox1.ReadOnly = true;

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(598, 628);
			Controls.Add(panel1);
			Controls.Add(label1);
			Controls.Add(linkLabel1);
			Controls.Add(button1);
			Controls.Add(richTextBox1);
			AcceptButton = button1;
			Name = "XsdTreeForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Выбор узла XSD-схемы";
			panel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
