/*
 * A WPF dialog that edits a text block as an ordered row of segments in stackPanel1, each one a
 * Border wrapping either a TextBlock2 (a formatted text run) or a "<BR/>" Label (a line break).
 * InitTextBlock loads the segments from a source block's inlines, and composeFinalTextBlock turns
 * them back into Runs and LineBreaks in the blockInner1 preview. Clicking a border selects that
 * segment into selectedArr, and the first selected segment drives the text box, font panel,
 * binding editor and checkboxes. Most editing actions first push a snapshot onto undoStack, change
 * the segments, then rebuild the preview.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using CommonWpfLib.rapid;
using CommonWpfLib.utils;
using CommonWpfLib.rapid.functions;

namespace CommonWpfLib.rapid2.forms {
	/// <summary>
	/// Interaction logic for InlinesForm.xaml
	/// </summary>
	public partial class InlinesForm : Window {
		/// <summary>
		/// Colors the three canvases with the engine's bordered, subscript and superscript
		/// backgrounds and gives each a 2-pixel margin.
		/// </summary>
		public InlinesForm() {
			InitializeComponent();
			canvBorder.Background = engine.borderedBackGround;
			canvBorder.Margin = canvSupper.Margin = canvSubscrube.Margin = new Thickness(2);
			canvSubscrube.Background = engine.subscribeBackGround;
			canvSupper.Background = engine.supperBackGround;
		}

		/// <summary>
		/// Placeholder text used when a single loaded segment has blank source text and for each
		/// segment added with addInline_Click.
		/// </summary>
		const string NEW_TEXT = "newText";
		/// <summary>
		/// Lower bound for the decrement buttons: a size is reduced by 1 only while it is above
		/// this value, so 3 becomes 2 but 1 stays 1.
		/// </summary>
		const double MIN_FONTSIZE = 1;
		Brush simpleBrush = Brushes.Gray;
		/// <summary>
		/// Besides drawing the highlight, this brush is the selection marker itself:
		/// findSelectedElement and btnDelete_Click find the selected border by comparing
		/// BorderBrush with this reference.
		/// </summary>
		Brush selectedBrush = Brushes.Orange;

		/// <summary>
		/// True only while border_MouseDown runs, so the font refresh caused by loading the clicked
		/// segment into textBox2 does not push an undo snapshot.
		/// </summary>
		bool isBorderClick = false;

		/// <summary>
		/// Selected text segments in click order; Ctrl-clicks append, and line-break labels are
		/// never added even when their border is highlighted.
		/// </summary>
		List<TextBlock2> selectedArr = new List<TextBlock2>();

		public string ParentalAnchor {
			get { return funcEdit1.RelativeXPath; }
			set { funcEdit1.RelativeXPath = value; }
		}

		/// <summary>
		/// Font properties captured by Copy Format and applied by Paste Format.
		/// </summary>
		FontProps2 globalProps = null;

		/// <summary>
		/// Each XAML string from the source inlines is parsed into an Inline and becomes one
		/// segment. A source with no inlines becomes a single segment carrying its font properties.
		/// Loading finishes by selecting the first element and splitting it at any line breaks in
		/// its text.
		/// </summary>
		public void InitTextBlock(TextBlock2 sourceTextBlock) {
			List<string> inlinesXamlArr = CommonHelper.getInlinesXamlArr(sourceTextBlock.Inlines);
			stackPanel1.Children.Clear();
			foreach (string inxml in inlinesXamlArr) {
				Inline inline = CommonHelper.getInlineFromXaml(inxml);
				addSampleTextBlock(inline);
			}
			if (inlinesXamlArr.Count == 0) {
				addSampleTextBlock(sourceTextBlock);
			}
			// A lone unbordered segment takes the source's font properties and its CellInfo
			// instance; CellInfo is a reference type, so later binding edits write into the
			// source's object.
			if (stackPanel1.Children.Count == 1 && !FirstTextblock.CellInfo.IsHasBorder) {
				TextBlock2 tb2 = FirstTextblock;
				FontProps2 fp2 = sourceTextBlock.getFontProps2Object();
				tb2.setFontProps(fp2, false);
				if (string.IsNullOrWhiteSpace(sourceTextBlock.Text)) {
					tb2.Text = NEW_TEXT;
				}
				tb2.CellInfo = sourceTextBlock.CellInfo;
			}
			// Called with null event args, which border_MouseDown allows for programmatic
			// selection.
			if (stackPanel1.Children.Count > 0) {
				border_MouseDown(stackPanel1.Children[0] as Border, null);
				breakSegment();
			}
		}

		/// <summary>
		/// Null when the row is empty or when its first element is a line-break label.
		/// </summary>
		TextBlock2 FirstTextblock {
			get { return stackPanel1.Children.Count == 0 ? null : (stackPanel1.Children[0] as Border).Child as TextBlock2; }
		}
		CellInfo getFirstCellInfo() {
			return ((stackPanel1.Children[0] as Border).Child as TextBlock2).CellInfo;
		}

		/// <summary>
		/// Copies a Run's text and formatting into a new segment. The CellInfo is recovered from
		/// the Run's Tag, where createRunFromTextBlock stores it, and the baseline is mapped back
		/// to the sub/superscript flags. A LineBreak becomes a label, and any other inline type is
		/// dropped.
		/// </summary>
		private void addSampleTextBlock(Inline inline) {
			TextBlock2 sampleTB = new TextBlock2();
			sampleTB.VerticalAlignment = VerticalAlignment.Top;

			if (inline is Run) {
				sampleTB.Text = (inline as Run).Text;
				sampleTB.FontWeight = inline.FontWeight;
				sampleTB.FontStyle = inline.FontStyle;
				sampleTB.FontSize = inline.FontSize;
				sampleTB.TextDecorations = inline.TextDecorations;
				sampleTB.Foreground = inline.Foreground;
				sampleTB.FontFamily = inline.FontFamily;
				sampleTB.CellInfo = inline.Tag as CellInfo;
				if (sampleTB.CellInfo == null) sampleTB.CellInfo = new CellInfo();
				sampleTB.Background = engine.defaultBackGround;
				if (inline.BaselineAlignment == BaselineAlignment.Subscript) sampleTB.SubscribeText = true;
				else if (inline.BaselineAlignment == BaselineAlignment.Superscript) sampleTB.SupperText = true;
				createBorderAndAdd(sampleTB);
			} else if (inline is LineBreak) {
				Label be = labelElement();
				createBorderAndAdd(be);
			}
		}
		/// <summary>
		/// Builds a segment from a whole text block's font properties; a fresh CellInfo is created
		/// if the new block has none.
		/// </summary>
		private void addSampleTextBlock(TextBlock2 textBlockSource) {
			FontProps2 fp2 = textBlockSource.getFontProps2Object();
			TextBlock2 sampleTB = new TextBlock2();
			sampleTB.setFontProps(fp2, false);
			sampleTB.VerticalAlignment = VerticalAlignment.Top;
			if (sampleTB.CellInfo == null) sampleTB.CellInfo = new CellInfo();
			createBorderAndAdd(sampleTB);
		}

		/// <summary>
		/// The label's only role is as a marker: composeFinalTextBlock emits a LineBreak for it and
		/// addToUndo records it as an empty string.
		/// </summary>
		private Label labelElement() {
			return new Label() { Padding = new Thickness(0), Content = "<BR/>", Background = Brushes.LightGreen };
		}
		/// <summary>
		/// Every element placed in stackPanel1 goes through here, which is why loops over Children
		/// can cast each child to Border. The MouseDown handler makes every element selectable.
		/// </summary>
		private Border createBorderFromChild(UIElement fe) {
			Border b = new Border();
			b.Child = fe;
			b.BorderBrush = simpleBrush;
			b.BorderThickness = new Thickness(1);
			b.MouseDown += new System.Windows.Input.MouseButtonEventHandler(border_MouseDown);
			b.VerticalAlignment = VerticalAlignment.Top;
			return b;
		}
		/// <summary>
		/// A segment whose CellInfo.Thick has a value is shown with the bordered background. The
		/// preview is rebuilt after each add.
		/// </summary>
		private Border createBorderAndAdd(UIElement tBlock) {
			if (tBlock is TextBlock2) {
				TextBlock2 tb = tBlock as TextBlock2;
				if (tb.CellInfo.Thick.HasValue) tb.Background = engine.borderedBackGround;
			}
			Border b = createBorderFromChild(tBlock);
			stackPanel1.Children.Add(b); updateChain();
			return b;
		}
		void updateChain() {
			composeFinalTextBlock(blockInner1);
		}

		private void selectBorder(Border b) {
			b.BorderThickness = new Thickness(2);
			b.BorderBrush = selectedBrush;
		}
		private void clearBorders() {
			foreach (Border b in stackPanel1.Children) {
				b.BorderBrush = simpleBrush;
				b.BorderThickness = new Thickness(1);
			}
		}
		/// <summary>
		/// Before the selection changes, pending binding edits are saved to the old primary
		/// segment. A click without the left Ctrl key replaces the selection, and a Ctrl-click adds
		/// to it. Text, border and sub/superscript editing are enabled only while exactly one
		/// segment is selected. Only a plain click loads the segment into the editors.
		/// </summary>
		void border_MouseDown(object sender, MouseButtonEventArgs eventArgs) {
			isBorderClick = true;
			if (currentSelectedTextBlock != null) {
				saveCurrentSelectionData();
			}

			bool isCtrlling = Keyboard.IsKeyDown(Key.LeftCtrl);
			if (!isCtrlling) {
				selectedArr = new List<TextBlock2>();
				clearBorders();
			}
			Border b = sender as Border;

			selectBorder(b);
			// A line-break label gets the highlight but no editor state, because only TextBlock2
			// children enter selectedArr.
			TextBlock2 tb2 = b.Child as TextBlock2;
			if (tb2 != null) {
				selectedArr.Add(tb2);
				bool isAlone = selectedArr.Count == 1;
				textBox2.IsEnabled = isAlone;
				cbBorder.IsEnabled = isAlone;
				cbSub.IsEnabled = isAlone;
				cbSupper.IsEnabled = isAlone;
				if (!isCtrlling) {
					fontPanel1.init(tb2.FontSize, tb2.FontStyle, tb2.FontWeight, tb2.TextDecorations, tb2.FontFamily, tb2.Foreground);
					textBox2.Text = tb2.Text;
					fontPanel1.refreshSample();
					funcEdit1.clear();
					if (currentSelectedTextBlock.CellInfo != null) {
						CellInfo ci1 = currentSelectedTextBlock.CellInfo;
						funcEdit1.Text = ci1.xPath;
						funcEdit1.XPathFull = ci1.xPathFull;
						funcEdit1.Absolute = ci1.AbsolutePath;
						cbBorder.IsChecked = ci1.Thick.HasValue;
					}
					cbSupper.IsChecked = currentSelectedTextBlock.SupperText;
					cbSub.IsChecked = currentSelectedTextBlock.SubscribeText;
					// Writing the loaded binding straight back shows "=(AutoC)" and disables the
					// text box when the segment has an xPath.
					saveCurrentSelectionData();
					textBox2.SelectAll();
					textBox2.Focus();
				}
				// Marks the routed event handled so the mouse-down stops bubbling past this
				// border.
				if(eventArgs!=null)eventArgs.Handled = true;
			}
			setCopyFormatEnability();

			isBorderClick = false;
		}

		void setCopyFormatEnability() {
			btnCopyFormat.IsEnabled = selectedArr.Count == 1;
		}

		/// <summary>
		/// Copies the binding editor's xPath, full path and absolute flag into the primary
		/// segment's CellInfo. A non-blank xPath makes the segment computed: its text becomes
		/// "=(AutoC)" and the text box is cleared and disabled.
		/// </summary>
		void saveCurrentSelectionData() {
			if (currentSelectedTextBlock == null) return;
			currentSelectedTextBlock.CellInfo.xPath = funcEdit1.Text;
			currentSelectedTextBlock.CellInfo.xPathFull = funcEdit1.XPathFull;
			currentSelectedTextBlock.CellInfo.AbsolutePath = funcEdit1.Absolute;
			textBox2.IsEnabled = true;
			if (!string.IsNullOrWhiteSpace(funcEdit1.Text)) {
				textBox2.Text = "";
				currentSelectedTextBlock.Text = "=(AutoC)";
				textBox2.IsEnabled = false;
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e) {
		}
		/// <summary>
		/// Saves the binding of the current selection before closing, since otherwise it is written
		/// only when the selection changes or the editor refreshes.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e) {
			saveCurrentSelectionData();
			DialogResult = true;
		}
		/// <summary>
		/// The primary selection: the first entry of selectedArr, or null when nothing is selected.
		/// </summary>
		TextBlock2 currentSelectedTextBlock {
			get {
				if (selectedArr.Count > 0) return selectedArr[0];
				else return null;
			}
		}

		/// <summary>
		/// Copies the font panel's sample formatting onto a segment. The size is copied only for a
		/// single selection or when fontPanel1.IsComboSize is set, so a multi-selection keeps its
		/// differing sizes otherwise.
		/// </summary>
		private void setData(TextBlock2 textBlock) {
			textBlock.FontFamily = fontPanel1.textBlock1.FontFamily;
			if (fontPanel1.IsComboSize || selectedArr.Count == 1) textBlock.FontSize = fontPanel1.textBlock1.FontSize;
			textBlock.FontStyle = fontPanel1.textBlock1.FontStyle;
			textBlock.TextDecorations = fontPanel1.textBlock1.TextDecorations;
			textBlock.FontWeight = fontPanel1.textBlock1.FontWeight;
			textBlock.Foreground = fontPanel1.textBlock1.Foreground;
		}

		/// <summary>
		/// Also called with a null sender from textBox2_TextChanged. A single selection gets both
		/// font and text, with "=(AutoC)" in place of the typed text when its CellInfo has an
		/// xPath. A multi-selection gets only the font.
		/// </summary>
		private void fontPanel1_RefreshingSample(object sender) {
			if (selectedArr.Count == 0) return;

			if(!isBorderClick)addToUndo();

			if (selectedArr.Count == 1) {
				setData(currentSelectedTextBlock);

				CellInfo ci = currentSelectedTextBlock.CellInfo;
				if (ci!=null && !string.IsNullOrWhiteSpace(ci.xPath))
					currentSelectedTextBlock.Text = "=(AutoC)"; else currentSelectedTextBlock.Text = textBox2.Text;
			} else {
				foreach (TextBlock2 tb in selectedArr) {
					setData(tb);
				}
			}

			composeFinalTextBlock(blockInner1);
		}

		/// <summary>
		/// Expects at least one element, and returns null if the first one is a line break.
		/// </summary>
		public TextBlock2 getFirstTextBlock2() {
			return (stackPanel1.Children[0] as Border).Child as TextBlock2;
		}

		/// <summary>
		/// True when there is at most one text segment and it has no border, subscript or
		/// superscript; line breaks are not counted. Expects at least one text segment, because
		/// findLastTextBlock2 returns null otherwise.
		/// </summary>
		public bool IsOnlyOneSimpleInline {
			get { 
				if( TextBlocksCount>1)return false;
				TextBlock2 tb2 = findLastTextBlock2(); 
				bool isSimple = !tb2.CellInfo.Thick.HasValue && !tb2.SubscribeText && !tb2.SupperText;
				return isSimple;
			}
		}

		public int TextBlocksCount {
			get {
				int count = 0;
				foreach (FrameworkElement fe in stackPanel1.Children) {
					Border b = fe as Border;
					if (b != null) {
						TextBlock2 tb2 = b.Child as TextBlock2;
						if (tb2 != null) count++;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Clears the target's inlines and rebuilds them in row order, for example [A][BR][B]
		/// becomes Run A, LineBreak, Run B.
		/// </summary>
		public void composeFinalTextBlock(TextBlock2 updatingTextBlock) {
			updatingTextBlock.Inlines.Clear();

			foreach (FrameworkElement fe in stackPanel1.Children) {
				Border b = fe as Border;
				if (b != null) {
					TextBlock2 tb2 = b.Child as TextBlock2;
					if (tb2 != null) {
						Run run = createRunFromTextBlock(tb2);
						updatingTextBlock.Inlines.Add(run);
					}
					Label label = b.Child as Label;
					if (label != null) {
						LineBreak lb = new LineBreak();
						updatingTextBlock.Inlines.Add(lb);
					}
				}
			}
		}

		/// <summary>
		/// Superscript wins when both flags are set. The CellInfo rides in the Run's Tag so a later
		/// InitTextBlock can recover the binding and border. The background is chosen from
		/// IsHasBorder before engine.SetBackgroundToRunFromBaseline is applied last.
		/// </summary>
		public static Run createRunFromTextBlock(TextBlock2 localTextBlock) {
			FontProps2 fp2 = localTextBlock.getFontProps2Object();
			Run run = new Run();
			fp2.setPropsOntoRun(run, false);
			if (localTextBlock.SupperText) run.BaselineAlignment = BaselineAlignment.Superscript;
			else if (localTextBlock.SubscribeText) run.BaselineAlignment = BaselineAlignment.Subscript;
			CellInfo ci = localTextBlock.CellInfo;
			run.Tag = ci;
			run.Background = ci.IsHasBorder ? engine.borderedBackGround : engine.defaultBackGround;
			engine.SetBackgroundToRunFromBaseline(run);
			return run;
		}

		/// <summary>
		/// A line break in the typed text splits the current segment before the font and text are
		/// refreshed.
		/// </summary>
		private void textBox2_TextChanged(object sender, TextChangedEventArgs e) {
			if (textBox2.Text.Contains("\r") || textBox2.Text.Contains("\n")) {
				breakSegment();
			}
			fontPanel1_RefreshingSample(null);
		}

		/// <summary>
		/// Scans from the end, so trailing line breaks are skipped; returns null when there are no
		/// text segments.
		/// </summary>
		private TextBlock2 findLastTextBlock2() {
			for (int i = stackPanel1.Children.Count - 1; i >= 0; i--) {
				Border b = stackPanel1.Children[i] as Border;
				if (b.Child is TextBlock2) return b.Child as TextBlock2;
			}
			return null;
		}

		/// <summary>
		/// The new segment inherits the last text segment's font. It is appended at the end and
		/// becomes the sole selection.
		/// </summary>
		private void addInline_Click(object sender, RoutedEventArgs e) {
			TextBlock2 newTextBlock = new TextBlock2();
			newTextBlock.Background = engine.defaultBackGround;
			TextBlock2 lastTB = findLastTextBlock2();
			if (lastTB != null) {
				FontProps2 fp2 = lastTB.getFontProps2Object();
				newTextBlock.setFontProps(fp2, false);
			}
			newTextBlock.Text = NEW_TEXT;
			addToUndo();
			Border b = createBorderAndAdd(newTextBlock);
			border_MouseDown(b, null);
		}

		/// <summary>
		/// Inserting at the selected segment's own index puts the break before it and shifts the
		/// segment one place right.
		/// </summary>
		private void btnLineBreak_Click(object sender, RoutedEventArgs e) {
			if (selectedArr.Count != 1) DialogWpf.Tell("Должен быть выделен только один элемент!");
			else {
				Label lb = labelElement();
				Border tbParent = currentSelectedTextBlock.Parent as Border;
				int index = findIndexOfBorder(tbParent);
				addToUndo();
				Border b = createBorderFromChild(lb);
				stackPanel1.Children.Insert(index, b);
				updateChain();
			}
		}

		/// <summary>
		/// Splits the primary segment at the line breaks in textBox2's text and puts the parts in
		/// its place. With text "ab\ncd" at index i, the row gets [ab] at i, [BR] at i+1 and [cd]
		/// at i+2, and [ab] is selected.
		/// </summary>
		private void breakSegment() {
			if (currentSelectedTextBlock == null) return;
			Border tbParent = currentSelectedTextBlock.Parent as Border;
			int index = findIndexOfBorder(tbParent);
			if (index == -1) return;

			FontProps2 fp2 = currentSelectedTextBlock.getFontProps2Object();
			Border[] segments = getBrokenSegments(fp2);
			if (segments.Length > 0) {
				stackPanel1.Children.Remove(tbParent);
				// The segments arrive reversed, so inserting each one at the same index leaves
				// them in their original order.
				foreach (Border b in segments) stackPanel1.Children.Insert(index, b); 
				border_MouseDown(segments[0], null);
			}
		}

		/// <summary>
		/// Returns an empty array unless the text has at least two non-empty lines; empty lines,
		/// including the gap in "\r\n", are dropped. Each part gets the given font properties, with
		/// a break label between parts.
		/// </summary>
		private Border[] getBrokenSegments(FontProps2 fp2) {
			string[] arr = textBox2.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			List<Border> result = new List<Border>();
			if (arr.Length > 1) {
				for (int i = 0; i < arr.Length; i++) {
					TextBlock2 tb = new TextBlock2() {
						VerticalAlignment = VerticalAlignment.Top,
						Text = arr[i]
					};
					tb.setFontProps(fp2, false);
					Border b = createBorderFromChild(tb);
					result.Add(b);

					if(i!=arr.Length-1){
						Label lab = labelElement();
						b = createBorderFromChild(lab);
						result.Add(b);
					}
				}
				result.Reverse();
			}
			return result.ToArray();
		}

		/// <summary>
		/// Pushes a snapshot, then lowers the size of each selected segment by 1 while it stays
		/// above MIN_FONTSIZE.
		/// </summary>
		private void fontPanel1_OnDecrementFontSize() {
			if (selectedArr.Count == 0) return;
			addToUndo();
			if (selectedArr.Count == 1) {
				if (currentSelectedTextBlock.FontSize > MIN_FONTSIZE) {
					currentSelectedTextBlock.FontSize -= 1;
				}
			} else {
				foreach (TextBlock2 tb in selectedArr) if (tb.FontSize > MIN_FONTSIZE) tb.FontSize -= 1;
			}
			composeFinalTextBlock(blockInner1);
		}
		/// <summary>
		/// Pushes a snapshot, then raises the size of each selected segment by 1 with no upper
		/// bound.
		/// </summary>
		private void fontPanel1_OnIncrementFontSize() {
			if (selectedArr.Count == 0) return;
			addToUndo();
			if (selectedArr.Count == 1) {
				currentSelectedTextBlock.FontSize += 1;
			} else {
				foreach (TextBlock2 tb in selectedArr) tb.FontSize += 1;
			}
			composeFinalTextBlock(blockInner1);
		}

		/// <summary>
		/// Deletes the primary text segment, or, when no text is selected, the first highlighted
		/// border, such as a line break. The element that moves into its index is selected next, or
		/// the new last one: deleting index 3 of 4 selects index 2.
		/// </summary>
		private void btnDelete_Click(object sender, RoutedEventArgs e) {
			Border tbParent = null;
			if (currentSelectedTextBlock == null) {
				foreach (Border b in stackPanel1.Children) { if (b.BorderBrush == selectedBrush) { tbParent = b; break; } }
			} else {
				tbParent = currentSelectedTextBlock.Parent as Border;
			}
			if (tbParent != null) {
				int index = findIndexOfBorder(tbParent);
				addToUndo();
				stackPanel1.Children.Remove(tbParent);
				updateChain();
				Border b = findBorderByIndexIfPOssible(index);
				if (b != null) border_MouseDown(b, null);

			}
		}

		/// <summary>
		/// Clamps an index past the end to the last element; returns null for an empty row.
		/// </summary>
		private Border findBorderByIndexIfPOssible(int index) {
			if (stackPanel1.Children.Count == 0) return null;
			if (index >= stackPanel1.Children.Count) index = stackPanel1.Children.Count - 1;
			return stackPanel1.Children[index] as Border;
		}

		private void funcEdit1_RefreshingData(object sender) {
			saveCurrentSelectionData();
		}

		/// <summary>
		/// The first highlighted border in row order; unlike currentSelectedTextBlock, this also
		/// finds a highlighted line break.
		/// </summary>
		Border findSelectedElement() {
			Border result = null;
			foreach (Border b in stackPanel1.Children) {
				if (b.BorderBrush == selectedBrush) {
					result = b;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns -1 when the border is not in the row.
		/// </summary>
		private int findIndexOfBorder(Border b) {
			int index = -1;
			for (int i = 0; i < stackPanel1.Children.Count; i++) {
				Border tbParent = stackPanel1.Children[i] as Border;
				if (tbParent == b) {
					index = i;
					break;
				}
			}
			return index;
		}

		/// <summary>
		/// Swaps the highlighted element with its left neighbour and reselects it; the first
		/// element does not move.
		/// </summary>
		private void btnMoveLeft_Click(object sender, RoutedEventArgs e) {
			Border b = findSelectedElement();
			if (b == null) return;
			int index = findIndexOfBorder(b);
			if (index == 0) return;
			addToUndo();
			UIElement fe = stackPanel1.Children[index];
			stackPanel1.Children.RemoveAt(index);
			stackPanel1.Children.Insert(index - 1, fe);
			border_MouseDown(fe as Border, null);
			updateChain();
		}

		/// <summary>
		/// Swaps the highlighted element with its right neighbour; the last element does not move.
		/// </summary>
		private void btnMoveRight_Click(object sender, RoutedEventArgs e) {
			Border b = findSelectedElement();
			if (b == null) return;
			int index = findIndexOfBorder(b);
			if (index == stackPanel1.Children.Count - 1) return;
			addToUndo();
			UIElement fe = stackPanel1.Children[index];
			stackPanel1.Children.RemoveAt(index);
			stackPanel1.Children.Insert(index + 1, fe);
			border_MouseDown(fe as Border, null);
			updateChain();
		}

		/// <summary>
		/// Highlights and selects every text segment, leaving line breaks out.
		/// </summary>
		private void btnSelectAll_Click(object sender, RoutedEventArgs e) {
			selectedArr.Clear();
			foreach (Border b in stackPanel1.Children) { 
				if (b.Child is TextBlock2) {
					selectBorder(b);
					selectedArr.Add(b.Child as TextBlock2);
				}
			}
			setCopyFormatEnability();
		}

		/// <summary>
		/// Captures the single selected segment's font properties as the format to paste.
		/// </summary>
		private void btnCopyFormat_Click(object sender, RoutedEventArgs e) {
			if (selectedArr.Count != 1) DialogWpf.Tell("Должен быть выделен один элемент!");
			else {
				globalProps = currentSelectedTextBlock.getFontProps2Object();
				btnPasteFormat.IsEnabled = true;
			}
		}

		/// <summary>
		/// Applies the copied format to every selected segment. Paste is then disabled, so each
		/// copy is pasted once.
		/// </summary>
		private void btnPasteFormat_Click(object sender, RoutedEventArgs e) {
			if (selectedArr.Count == 0) return;
			addToUndo();
			foreach (TextBlock2 tb in selectedArr) {
				tb.setFontProps(globalProps, false);
			}
			btnPasteFormat.IsEnabled = false;
			updateChain();
		}

		/// <summary>
		/// Each snapshot stores one entry per element: the font properties, CellInfo (data binding
		/// and border) and sub/superscript flags for a text segment, or an empty string for a line
		/// break.
		/// </summary>
		private void addToUndo() {
			ArrayList arr = new ArrayList();
			foreach (Border b in stackPanel1.Children) {
				if (b.Child is TextBlock2) {
					TextBlock2 seg = b.Child as TextBlock2;
					FontProps2 fp2 = seg.getFontProps2Object();
					arr.Add(new object[] { fp2, seg.CellInfo, seg.SubscribeText, seg.SupperText });
				}
				else arr.Add("");
			}
			// The stack has no size limit; each snapshot holds one entry per element in the row.
			undoStack.Push(arr);
			btnUndo.IsEnabled = true;
		}


		Stack<ArrayList> undoStack = new Stack<ArrayList>();

		private void btnUndo_Click(object sender, RoutedEventArgs e) {
			// Elements are rebuilt from the snapshot alone. Each text segment gets a fresh
			// TextBlock2 with setFontProps(..., true), and the selection is cleared because it
			// refers to the discarded elements.
			ArrayList arr = undoStack.Pop();
			selectedArr.Clear();
			setCopyFormatEnability();
			stackPanel1.Children.Clear();
			foreach (object o in arr) {
				UIElement tb;
				if (o is object[]) {
					tb  = new TextBlock2();
					object[] seg = o as object[];
					FontProps2 fp2 = seg[0] as FontProps2;
					TextBlock2 tb2 = tb as TextBlock2;
					tb2.setFontProps(fp2, true);
					tb2.CellInfo = seg[1] as CellInfo;
					tb2.Background = tb2.CellInfo.Thick.HasValue ? engine.borderedBackGround : engine.defaultBackGround;
					if ((bool)seg[2]) tb2.SubscribeText = true;
					if ((bool)seg[3]) tb2.SupperText = true;
				} else {
					tb = labelElement();
				}
				Border b = createBorderFromChild(tb);
				stackPanel1.Children.Add(b);
			}
			updateChain();
			// Disabling the button once the last snapshot is used keeps Pop from running on an
			// empty stack.
			if (undoStack.Count == 0) btnUndo.IsEnabled = false;
		}


		/// <summary>
		/// A one-pixel Thick value is what marks a segment as bordered; elsewhere in this dialog
		/// the border state is read back through Thick.HasValue.
		/// </summary>
		public static void makeItBordered(TextBlock2 tb2) { 
			tb2.CellInfo.Thick = new Thickness(1);
			tb2.Background = engine.borderedBackGround;
		}
		/// <summary>
		/// Applies the checkbox state to every selected segment: it adds the border and bordered
		/// background, or clears Thick and restores the default background.
		/// </summary>
		private void cbBorder_Click(object sender, RoutedEventArgs e) {
			if (selectedArr.Count == 0) return;
			foreach (TextBlock2 tb2 in selectedArr) { 
				if(cbBorder.IsChecked.Value){
					makeItBordered(tb2);
				}else{
					tb2.CellInfo.Thick = null;
					tb2.Background = engine.defaultBackGround;
				}
			}
			updateChain();
		}

		/// <summary>
		/// Superscript and subscript exclude each other: checking one unchecks the other box and
		/// clears the other flag on each selected segment.
		/// </summary>
		private void cbSupper_Click(object sender, RoutedEventArgs e) {
			cbSub.IsChecked = false;
			if (selectedArr.Count == 0) return;
			foreach (TextBlock2 tb2 in selectedArr) {
				tb2.SubscribeText = false;
				bool b = cbSupper.IsChecked.Value;
				tb2.SupperText = b;
			}
			updateChain();


		}

		/// <summary>
		/// Mirror of cbSupper_Click: sets the subscript flag from the box and clears superscript on
		/// each selected segment.
		/// </summary>
		private void cbSub_Click(object sender, RoutedEventArgs e) {
			cbSupper.IsChecked = false;
			if (selectedArr.Count == 0) return;
			foreach (TextBlock2 tb2 in selectedArr) {
				tb2.SupperText = false;
				bool b = cbSub.IsChecked.Value;
				tb2.SubscribeText = b;
			}
			updateChain();
		}

		private void cbBorder_Checked(object sender, RoutedEventArgs e) {

		}

	}
}
