/*
 * Edits the inline content of a TextBlock as a vertical list of bordered segments in stackPanel1.
 * Each Run becomes a TextBlockEx carrying its text, font and Tag, and each LineBreak becomes a
 * Label marker. Clicking a segment selects it: its font loads into fontPanel1, its text into
 * textBox2 and any CellInfo path from its Tag into funcEdit1. Edits in those controls flow back
 * into the selected segment and then, through composeFinalTextBlock, into the preview blockInner1.
 * saveCurrentSelectionData must run before the selection moves, so that path edits land in the
 * segment being left, and updateInlines writes the composed result into any TextBlock handed to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;
using CommonWpfLib.utils;
using CommonWpfLib.rapid;

namespace CommonWpfLib.forms
{
    /// <summary>
    /// Interaction logic for InlinesEditForm.xaml
    /// </summary>
    public partial class InlinesEditForm : Window
    {
        /// <summary>
        /// Stores the path and forwards it to funcEdit1 each time it is set; the getter returns
        /// only the stored copy.
        /// </summary>
        public string RelativeXPath
        {
            set
            {
                _relXPath = value;
                funcEdit1.RelativeXPath = value;
            }
            get { return _relXPath; }
        }
        private string _relXPath="";
        
        GridEx gridEx = null;
        /// <summary>
        /// Unselected segments get this gray border at thickness 1; the selected one gets
        /// selectedBrush at thickness 2.
        /// </summary>
        Brush simpleBrush = Brushes.Gray;
        Brush selectedBrush = Brushes.Green;
        /// <summary>
        /// Segment whose text, font and path the editing controls act on; null before the first
        /// selection and whenever a LineBreak label is selected.
        /// </summary>
        TextBlock currentSelectedTextBlock = null;
        
        /// <summary>
        /// изменяем свойство inlines у textBlock
        /// </summary>
        public InlinesEditForm(TextBlock textBlock)
        {
            InitializeComponent();
            // The cast requires the passed TextBlock to be a TextBlockEx; any other TextBlock
            // throws InvalidCastException here.
            gridEx = ((TextBlockEx)textBlock).ParentGridEx;
            // startTB must be set before the chain is built, because
            // setParentalFontPropsToTextBlock reads its font when only one segment results.
            startTB = textBlock;

            double d11 = gridEx.FontSize;
            double d22 = startTB.FontSize;

            generateTextBlocksChain(textBlock);

            // Selects the first segment from code; border_MouseDown checks the null event args
            // before marking the event handled.
            if (stackPanel1.Children.Count > 0) border_MouseDown(stackPanel1.Children[0] as Border, null);
            CommonHelper.SetAlmostFullscreenWindowSize(this);

        }

        /// <summary>
        /// изучает xaml свойcтва inlines textBlock, на каждый относительно обособленный блок text,
        /// добавляет свой text-block, и запихивает их в stackPanel1
        /// </summary>
        /// <param name="textBlock"></param>
        private void generateTextBlocksChain(TextBlock textBlock)
        {
            // Every inline is first saved to a XAML string with XamlWriter.Save; each string is
            // then passed to CommonHelper.GetObjectFromXaml and cast to Inline before becoming a
            // segment. Example: Run "A", LineBreak, Run "B" yields three segments: text A, a break
            // label, text B.
            List<string> al = new List<string>();
            foreach (Inline inline in textBlock.Inlines)
            {
                string xml = System.Windows.Markup.XamlWriter.Save(inline);
                al.Add(xml);
            }

            stackPanel1.Children.Clear();

            foreach (string str in al)
            {
                Inline obj = (Inline)CommonHelper.GetObjectFromXaml(str);
                addSampleTextBlock(obj);
            }

            //если единственный чайлд сам textBlock, устанавливаем ему font-props сам контейнер. по факту они только и нужны единственному чайлду
            if (stackPanel1.Children.Count == 1)
            {
                TextBlock tbu = ((stackPanel1.Children[0] as Border).Child as TextBlock);
                if (tbu != null)
                    setParentalFontPropsToTextBlock(tbu);
            }
        }


        /// <summary>
        /// получаем xaml со строковыми свойствами inlines
        /// </summary>
        /// <param name="tb"></param>
        /// <returns></returns>
        private string getInlinesText(TextBlock tb)
        {
            string xml = System.Windows.Markup.XamlWriter.Save(tb.Inlines.FirstInline);
            return xml; 
        }

        /// <summary>
        /// добавляет образец-textBlock в stackPanel, сохраняет его свойства
        /// </summary>
        /// <param name="inline"></param>
        private void addSampleTextBlock(Inline inline)
        {
            // Only Run and LineBreak produce segments; any other Inline kind, such as a Span, is
            // skipped and so is absent from the composed result. A Run's text and six font
            // properties are copied onto a new TextBlockEx.
            if (inline is Run)
            {
                TextBlockEx sampleTb2 = new TextBlockEx();
                sampleTb2.VerticalAlignment = VerticalAlignment.Top;
                sampleTb2.Text = (inline as Run).Text;
                sampleTb2.FontWeight = inline.FontWeight;
                sampleTb2.FontStyle = inline.FontStyle;
                sampleTb2.FontSize = inline.FontSize;
                sampleTb2.TextDecorations = inline.TextDecorations;
                sampleTb2.Foreground = inline.Foreground;
                sampleTb2.FontFamily = inline.FontFamily;
                //для предварительной установки пути
                sampleTb2.Tag = inline.Tag;

                createBorderAndAdd(sampleTb2);
            }
            else if (inline is LineBreak)
            {
                Label l = getBreakingLabel();
                createBorderAndAdd(l);
            }
        }
        //здесь создаем всякую фигню для вставки в контейнер
        /// <summary>
        /// контекстное меню с единственным элементом, для копирования TextBlockEx в буфер
        /// </summary>
        /// <param name="par"></param>
        /// <returns></returns>
        private ContextMenu getConMe(object par)
        {
            // par is the segment's Border, kept in the menu item's Tag so mi_Click can reach the
            // segment that owns the menu.
            ContextMenu cm = new ContextMenu();
            MenuItem miCopyToBuffer = new MenuItem();
            miCopyToBuffer.Tag = par;
            miCopyToBuffer.Header = "Копировать в буфер";

            miCopyToBuffer.Click += new RoutedEventHandler(mi_Click);
            cm.Items.Add(miCopyToBuffer);
            return cm;
        }

        private void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi=sender as MenuItem;
            Border border = mi.Tag as Border;
            TextBlockEx tb = border.Child as TextBlockEx;
            // Break segments hold a Label, not a TextBlockEx, so copying them does nothing.
            if (tb == null) return;
            string str = tb.toSerializedString();
            // Stores the serialized segment under the custom clipboard format name "textBlockEx",
            // so only readers asking for that format receive it.
            Clipboard.SetData("textBlockEx",str);
        }

        
        private void clearBorders()
        {
            // The cast to Border holds for every segment this class adds, since each is wrapped by
            // getBorderWithChild.
            foreach (Border b in stackPanel1.Children)
            {
                b.BorderBrush = simpleBrush;
                b.BorderThickness = new Thickness(1);
            }
        }


        /// <summary>
        /// клик по блоку
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Path edits in funcEdit1 are saved into the segment being left before the controls
            // are reloaded for the new one.
            if (currentSelectedTextBlock != null) saveCurrentSelectionData();

            // Cleared first so that selecting a break label leaves no segment selected and later
            // edits reach none.
            currentSelectedTextBlock = null;
            clearBorders();
            Border border = sender as Border;
            border.BorderThickness = new Thickness(2);
            border.BorderBrush = selectedBrush;
            TextBlock textBlockChild = border.Child as TextBlock;
            if (textBlockChild != null)
            {
                // currentSelectedTextBlock is still null here, so if loading fontPanel1 calls back
                // into fontPanel1_RefreshingSample, that handler does nothing.
                fontPanel1.init(textBlockChild.FontSize, textBlockChild.FontStyle, textBlockChild.FontWeight, textBlockChild.TextDecorations, textBlockChild.FontFamily, textBlockChild.Foreground);
                fontPanel1.refreshSample();
                currentSelectedTextBlock = textBlockChild;
                // Assigning the text raises textBox2_TextChanged, which writes it back into this
                // segment and recomposes blockInner1.
                textBox2.Text = textBlockChild.Text;

                // Cleared so a segment without a CellInfo does not inherit the previous segment's
                // path.
                funcEdit1.clear();

                //для предварительной установки пути
                CellInfo ci = textBlockChild.Tag as CellInfo;
                if (ci != null)
                {
                    funcEdit1.Text = ci.xPath;
                    funcEdit1.Absolute = ci.AbsolutePath;
                    funcEdit1.XPathFull = ci.xPathFull;
                }

                // Replaces the Tag with a fresh CellInfo built from funcEdit1. When that path is
                // not blank, the segment switches to the "=(AutoC)" marker with textBox2 disabled.
                saveCurrentSelectionData();
                textBox2.SelectAll();
                textBox2.Focus();
                // e is null when the selection is made from code, as in the constructor and
                // breakSegment.
                if (e != null) e.Handled = true;
            }
        }


        private void saveCurrentSelectionData()
        {
            if (currentSelectedTextBlock == null) return;
            // A new CellInfo is created on each call, so the Tag reflects funcEdit1 as it is now
            // rather than the CellInfo read earlier.
            CellInfo ci = new CellInfo();
            ci.xPath=funcEdit1.Text;
            ci.AbsolutePath = funcEdit1.Absolute;
            ci.xPathFull = funcEdit1.XPathFull;
            // The Tag is assigned before textBox2 is emptied: clearing the box raises
            // textBox2_TextChanged, whose refresh then finds the path and keeps the "=(AutoC)"
            // marker instead of copying the empty text.
            currentSelectedTextBlock.Tag = ci;
            // textBox2 is enabled by default and disabled only while the segment is bound to a
            // non-blank path.
            textBox2.IsEnabled = true;
            if (!string.IsNullOrWhiteSpace(ci.xPath))
            {
                textBox2.Text = "";
                currentSelectedTextBlock.Text = "=(AutoC)";
                textBox2.IsEnabled = false;
            }
        }

        /// <summary>
        /// получить набор блоков вида <Run >some text</Run>
        /// </summary>
        /// <param name="tb"></param>
        /// <returns></returns>
        private string getInlinesXaml(TextBlock tb)
        {
            List<string> sl = new List<string>();
            foreach (Inline inline in tb.Inlines)
            {
                string s2 = System.Windows.Markup.XamlWriter.Save(inline);
                sl.Add(s2);
            }
            string s1 = String.Join(Environment.NewLine, sl.ToArray());
            return string.Format("<root>{0}</root>", s1);
        }
      
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Pending path edits of the selected segment are saved before DialogResult closes the
            // dialog.
            saveCurrentSelectionData();
            this.DialogResult = true;
            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds the preview from the segments once the window is loaded.
            composeFinalTextBlock(blockInner1);
        }

        
        /// <summary>
        /// после любого изменения в соде container записываем inlines в textBlock; редкое событие
        /// </summary>
        public void updateInlines(TextBlock blockOuter)
        {
            // Clears blockOuter's inlines and rebuilds them from the current segments, the same
            // way the preview is built.
            composeFinalTextBlock(blockOuter);
        }

        private void ins(string s)
        {
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
        }

        TextBlock startTB;

        private void setParentalFontPropsToTextBlock(TextBlock tBlock)
        {
            // Copies size, style, weight and family from the source TextBlock; decorations and
            // foreground keep the target's own values. Does nothing when startTB is null.
            if (startTB != null)
            {
                tBlock.FontSize = startTB.FontSize;
                tBlock.FontStyle = startTB.FontStyle;
                tBlock.FontWeight = startTB.FontWeight;
                tBlock.FontFamily = startTB.FontFamily;

            }
        }

        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            // Return appends the box's text as a new segment at the end of the list, then empties
            // the box.
            if (e.Key == Key.Return)
            {
                button1_Click(sender, null);
                textBox2.Text = "";
            }
        }

        private void fontPanel1_RefreshingSample()
        {
            // Copies the font of fontPanel1's sample onto the selected segment. Its text becomes
            // the "=(AutoC)" marker when it has a non-blank path, or textBox2's text otherwise,
            // and then the preview is recomposed. This also runs on each text change of textBox2.
            if (currentSelectedTextBlock != null)
            {
                currentSelectedTextBlock.FontFamily = fontPanel1.textBlock1.FontFamily;
                currentSelectedTextBlock.FontSize = fontPanel1.textBlock1.FontSize;

                currentSelectedTextBlock.FontStyle = fontPanel1.textBlock1.FontStyle;
                currentSelectedTextBlock.TextDecorations = fontPanel1.textBlock1.TextDecorations;
                currentSelectedTextBlock.FontWeight = fontPanel1.textBlock1.FontWeight;
                currentSelectedTextBlock.Foreground = fontPanel1.textBlock1.Foreground;

                CellInfo ci = currentSelectedTextBlock.Tag as CellInfo;
                if (ci != null && !string.IsNullOrWhiteSpace(ci.xPath))
                    currentSelectedTextBlock.Text = "=(AutoC)";
                else
                    currentSelectedTextBlock.Text = textBox2.Text;

                composeFinalTextBlock(blockInner1);
            }
        }

        private void textBox2_TextChanged(object sender, TextChangedEventArgs e)
        {
            //record enter
            if (textBox2.Text.Contains(Environment.NewLine))
            {
                // A line break in the text splits the selected segment first; the refresh below
                // then acts on the piece that breakSegment selects.
                breakSegment();
            }
            fontPanel1_RefreshingSample();
        }

        /// <summary>
        /// если при редактировании inline-run-text пользователь выбирает Return,  
        /// то выбранный блок делится на N блоков + расставляются ломающие break-и
        /// </summary>
        private void breakSegment()
        {
            if (currentSelectedTextBlock == null) return;
            Border actual = currentSelectedTextBlock.Parent as Border;
            int index = -1;
            Border wasBorder;
            // Finds the selected segment's Border by reference; if it is no longer in stackPanel1,
            // the split is abandoned.
            for (int i = 0; i < stackPanel1.Children.Count; i++)
            {
                wasBorder = stackPanel1.Children[i] as Border;
                if (wasBorder == actual)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1) return;
            //фрагменты с чередующимися breaks
            Border[] borders = getBrokenSegments();
            if (borders.Length > 0)
            {
                // Each piece is inserted at the same index, and getBrokenSegments returns them
                // reversed, so repeated inserts restore reading order. Example: "ab", newline,
                // "cd" at index 2 comes back as [cd, break, ab] and ends up as ab, break, cd at
                // indices 2 to 4. borders[0], the last piece cd, is then selected.
                stackPanel1.Children.Remove(actual);
                foreach (Border br in borders)
                    stackPanel1.Children.Insert(index, br);
                border_MouseDown(borders[0], null);
            }
        }

        private Border[] getBrokenSegments()
        {
            // Splits on Environment.NewLine keeping empty pieces, so a trailing newline yields an
            // empty last segment. A break label goes between each pair of pieces, and the pieces
            // take their font from startTB as new segments do.
            string[] columns = textBox2.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            List<Border> boList = new List<Border>();
            for (int i = 0; i < columns.Length; i++)
            {
                TextBlockEx labelEx = new TextBlockEx();
                labelEx.VerticalAlignment = VerticalAlignment.Top;
                labelEx.Text = columns[i];
                setParentalFontPropsToTextBlock(labelEx);
                Border bo = getBorderWithChild(labelEx);
                boList.Add(bo);
                if (i != columns.Length - 1)
                {
                    Label l = getBreakingLabel();
                    bo = getBorderWithChild(l);
                    boList.Add(bo);
                }
            }
            // Reversed so that breakSegment's inserts at one fixed index end in the original
            // order.
            boList.Reverse();
            return boList.ToArray();
        }


        private void funcEdit1_RefreshingData()
        {
            // Each change in funcEdit1 is written into the selected segment's Tag at once.
            saveCurrentSelectionData();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            TextBlockEx labelEx = new TextBlockEx();
            labelEx.VerticalAlignment = VerticalAlignment.Top;
            // When textBox2 is disabled because the selected segment is bound to a path, the new
            // segment gets the placeholder "text1" instead. It is appended at the end and not
            // selected.
            labelEx.Text = textBox2.IsEnabled ? textBox2.Text : "text1";
            setParentalFontPropsToTextBlock(labelEx);
            createBorderAndAdd(labelEx);
        }

        private Label getBreakingLabel()
        {
            Label l = new Label();
            // The content is only a visible marker: composeFinalTextBlock turns any Label child
            // into a LineBreak whatever it shows.
            l.Content = "<BR/>";
            return l;
        }

        private void btnLineBreak_Click(object sender, RoutedEventArgs e)
        {
            Label l = getBreakingLabel();
            createBorderAndAdd(l);
        }

        /// <summary>
        /// получить контейнер из элемента, прицепить обработчик мыши. Возможно какие-то модификации по стилю внешнего вида контейнера.
        /// </summary>
        /// <param name="fe"></param>
        /// <returns></returns>
        private Border getBorderWithChild(FrameworkElement fe)
        {
            Border labelContainer = new Border();
            labelContainer.Child = fe;
            labelContainer.BorderBrush = simpleBrush;
            labelContainer.BorderThickness = new Thickness(1);

            // Each segment's Border routes clicks to border_MouseDown, which is how selection
            // works.
            labelContainer.MouseDown += border_MouseDown;
            VerticalAlignment va = labelContainer.VerticalAlignment;
            labelContainer.VerticalAlignment = VerticalAlignment.Top;

            // The Border itself is handed to the context menu, so the copy command finds the
            // segment through it.
            labelContainer.ContextMenu = getConMe(labelContainer);
            return labelContainer;
        }

        private void createBorderAndAdd(FrameworkElement fe)
        {
            Border labelContainer = getBorderWithChild(fe);

            stackPanel1.Children.Add(labelContainer);
            //строка №1: кладем все в единую кучу
            composeFinalTextBlock(blockInner1);
        }

        /// <summary>
        /// выносим эту ф-цию лишь для теста вставки inlines : выясняем что в stackPanel1 попадает xml в виде run-ов; нужно, чтобы они переходили в textBlock
        /// </summary>
        /// <returns></returns>
        private void composeFinalTextBlock(TextBlock updatingTextBlock)
        {
            // The target is cleared and rebuilt on each call, in stackPanel1 order. A TextBlock
            // child becomes a Run with its text, six font properties and Tag, and a Label child
            // becomes a LineBreak.
            updatingTextBlock.Inlines.Clear();
            foreach (FrameworkElement fe in stackPanel1.Children)
            {
                Border border = fe as Border;
                if (border != null)
                {
                    TextBlock textChild = border.Child as TextBlock;
                    if (textChild != null)
                    {
                        Run run = new Run();
                        run.Text = textChild.Text;
                        run.FontSize = textChild.FontSize;
                        run.FontFamily = textChild.FontFamily;
                        run.FontStyle = textChild.FontStyle;
                        run.FontWeight = textChild.FontWeight;
                        run.TextDecorations = textChild.TextDecorations;
                        run.Foreground = textChild.Foreground;
                        run.Tag = textChild.Tag;
                        updatingTextBlock.Inlines.Add(run);
                    }

                    //тот же Child может быть лабелом : это при breaking-сегментах, со скрытыми контентом; сами breaks ничего не пишут, однако вставляются inlines как break
                    Label lc = border.Child as Label;
                    if (lc != null)
                    {
                        LineBreak lb = new LineBreak();
                        updatingTextBlock.Inlines.Add(lb);
                    }

                }
            }


            // With exactly one segment, the target TextBlock itself also takes that segment's
            // font, read from the first Run inside the segment's TextBlock.
            if (stackPanel1.Children.Count == 1)
            {
                TextBlock tbu = ((stackPanel1.Children[0] as Border).Child as TextBlock);
                if (tbu != null && tbu.Inlines.Count > 0)
                {
                    Run firstRun = tbu.Inlines.FirstInline as Run;
                    updatingTextBlock.FontSize = firstRun.FontSize;
                    updatingTextBlock.FontFamily = firstRun.FontFamily;
                    updatingTextBlock.FontStyle = firstRun.FontStyle;
                    updatingTextBlock.FontWeight = firstRun.FontWeight;
                    updatingTextBlock.TextDecorations = firstRun.TextDecorations;
                    updatingTextBlock.Foreground = firstRun.Foreground;
                }
            }
        }
    }
}
