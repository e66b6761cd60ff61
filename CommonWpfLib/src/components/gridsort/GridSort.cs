/*
 * Builds a sortable table on a WPF Grid out of Border cells, with row 0 as the header and each
 * cell holding a Panel whose first child is normally a TextBlock. The header call to addValues
 * creates the column definitions and splitters, and later calls append data rows. A mouse click
 * walks up from the event source to the owning Border, then selects and highlights that row,
 * raises the row events and detects double clicks by timing. A header click with CanSort on
 * toggles that column's order, which is kept in ColumnDefinition.Tag, and reorders rows by
 * rewriting each Border's Grid.Row while carrying RowDefinition.Tag along. Almost every lookup
 * scans Children through processElems.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Shapes;
using Path = System.Windows.Shapes.Path;
using CommonWpfLib.utils;

namespace CommonWpfLib.components.gridsort {
	public class GridSort : Grid {
		public enum SortOrder { Asc, Desc }
		/// <summary>
		/// -1 means no row is selected; 0 would mean the header row.
		/// </summary>
		private const int rowCurr0 = -1;
		protected int rowCurr = rowCurr0;
		DateTime? lastDateClick = null;
		/// <summary>
		/// The last data row that was clicked or selected, which sort uses to reselect the same row
		/// at its new position; reset to -1 when rows are deleted or the selection is cleared.
		/// </summary>
		private int rowLastNonHeader = -1;
		/// <summary>
		/// init puts one null here for the header; nothing else in this class adds to it.
		/// </summary>
		List<object> listOfObjects = new List<object>();
		public GridSort() {
			isShowHeader = true;
			this.MouseLeftButtonDown += new MouseButtonEventHandler(GridSort_MouseLeftButtonDown);

			// Two 7-by-4 triangles, pointing up for Asc and down for Desc, created once and reused
			// by every sort.
			Geometry sGeometryAsc = Geometry.Parse("M 0 4 L 3.5 0 L 7 4 Z");
			Geometry sGeometryDesc = Geometry.Parse("M 0 0 L 3.5 4 L 7 0 Z");
			pathAsc = new Path();
			pathAsc.Data = sGeometryAsc;
			pathAsc.Fill = Brushes.Black;
			pathDEsc = new Path();
			pathDEsc.Data = sGeometryDesc;
			pathDEsc.Fill = Brushes.Black;
		}

		private bool isShowHeader;
		public bool ShowHeader {
			get {
				return isShowHeader;
			}
			set {
				isShowHeader = value;
				// Only Borders in row 0 are collapsed; the header GridSplitters are not Borders
				// and are left as they are.
				if (!isShowHeader) processElems((b, r, c) => {
					if (r == 0) {
						b.Visibility = Visibility.Collapsed;
					}
				});
			}
		}

		public void deleteColumn(int c) {
			CommonHelper.deleteColInGrid(this, c);
		}

		public void deleteRows() {
			// Always deletes index 1, because each deleteRow shifts the rows below it up, so the
			// header at 0 is kept and the loop ends when only it remains.
			while (RowDefinitions.Count > 1) {
				deleteRow(1);
			}
		}
		
		/// <summary>
		/// Удаляет ряд с индексом i
		/// </summary>
		/// <param name="i"></param>
		public void deleteRow(int i) {
			if (i == 0) throw new Exception("Нельзя удалить заголовочный ряд с индексом 0!");
			// Cells are collected first and removed afterwards, because removing from Children
			// while processElems is enumerating it would break the enumeration.
			var br = new List<Border>();
			processElems((b, r, c) => {
				if (r == i) br.Add(b);
			});
			foreach (var b in br) this.Children.Remove(b);

			RowDefinitions.RemoveAt(i);
			br = new List<Border>();
			
			// After RemoveAt, Borders below i still carry their old Grid.Row, so each is moved up
			// one; deleting row 2 of rows 0..4 moves cells from rows 3 and 4 to rows 2 and 3.
			processElems((b, r, c) => {
				if (r > i) {
					br.Add(b);
				}
			});
			br.ForEach(b1 => {
				var r1 = GetRow(b1);
				SetRow(b1, r1 - 1);
			});
			
			// Indices have shifted, so any stored selection no longer points at the same data.
			rowCurr = rowCurr0;
			rowLastNonHeader = -1;
		}
		public List<object> List {
			get {
				return listOfObjects;
			}
		}
		public void setColWidth(int i, GridLength gl) {
			ColumnDefinitions[i].Width = gl;
		}
		public void writeFieldsToFile(string fn) {
			var s = getFields();
			// Code page 1251 is the Windows Cyrillic encoding.
			File.WriteAllText(fn, s, Encoding.GetEncoding(1251));
		}
		public string getFields() {
			var l = new List<string>();
			l.Add("fields:");
			// Reads instance fields and public properties of the runtime type and writes them as
			// "name: value" lines, with NULL for null values.
			FieldInfo[] fis = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			var pis = this.GetType().GetProperties();
			foreach (var fi in fis) {
				var v = fi.GetValue(this);
				l.Add(fi.Name + ": " + (v == null ? "NULL" : v.ToString()));
			}
			l.Add("props:");
			foreach (var pi in pis) {
				var v = pi.GetValue(this, null);
				l.Add(pi.Name + ": " + (v == null ? "NULL" : v.ToString()));
			}
			var s = string.Join("\r\n", l.ToArray());
			return s;
		}
		private void mem(MemberInfo mi) {
		}
		/// <summary>
		/// возвращает true, если строка найдена. 
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public virtual bool selectRowByText(string s) {
			// A column of -1 makes every column eligible.
			return selectRowByText(s, -1);
		}
		public bool selectRowByText(string s, int col) {
			if (string.IsNullOrWhiteSpace(s)) return false;

			bool good = false;
			// Each matching cell selects its row in turn, so every match raises the row events and
			// the last match in Children order ends up selected.
			processElemsWithPanelAndText((b, r, c, p, t) => {
				if (col >= 0 && c != col) return;
				if (compareText(t, s)) {
					selRow(r);
					good = true;
				}
			});
			return good;
		}
		bool compareText(TextBlock tb, string s) {
			// Case-insensitive substring match; "Ab" matches a cell reading "xaby".
			return tb.Text.ToLower().Contains(s.ToLower());
		}

		public TextBlock getElementByHeaderName(string hdrName, int row) {
			// An unknown header gives -1, no cell matches, and null is returned.
			int col = getColIndexByHeaderName(hdrName);

			var el = getElementByColHeaderName(col, row);
			return el;
		}

		private TextBlock getElementByColHeaderName(int col1, int row) {
			TextBlock tb1 = null;
			processElemsWithPanelAndText((b, r, c, p, tb) => {
				if (r == row && c == col1) {
					tb1 = tb;
				}
			});
			return tb1;
		}

		public void setElementByHeaderName(FrameworkElement fe, string hdrName, int row) {
			int col = getColIndexByHeaderName(hdrName);
			substituteElement(fe, row, col);
		}
		public int getColIndexByHeaderName(string s) {
			int res = -1;
			processElemsWithPanel((b, r, c, p) => {
				if (r == 0) {
					// If header names repeat, the match found last in Children order wins.
					var t = (p.Children[0] as TextBlock);
					if (t.Text == s) res = c;
				}
			});
			return res;
		}
		public List<Border> getElemsFromRow(int r1) {
			var res = new List<Border>();
			processElems((b, r, c) => {
				if (r == r1) res.Add(b);
			});
			return res;
		}
		protected void processElemsWithPanelAndText(Action<Border, int
			, int, Panel, TextBlock> act) {
			processElemsWithPanel((b, r, c, p) => {
				// Cells whose first child is not a TextBlock, such as those replaced through
				// substituteElement, are skipped.
				var t = (p.Children[0] as TextBlock);
				if (t != null) act(b, r, c, p, t);
			});
		}
		protected void processElemsWithPanel(Action<Border, int
			, int, Panel> act) {
			processElems((b, r, c) => {
				var p = (b.Child as Panel);
				act(b, r, c, p);
			});
		}
		/// <summary>
		/// Заполняет первую строку
		/// </summary>
		/// <param name="sarr">значения</param>
		public GridSort(params string[] sarr) : this() {
			// Chains to the parameterless constructor so the click handler and arrow paths exist
			// before the header row is built.
			init(sarr);
		}

		public void init(string[] sarr) {
			addValues(sarr, true);
			listOfObjects.Add(null);
		}

		public void substituteElement(FrameworkElement fe, int r1, int c1) {
			processElems((b, r, c) => {
				if (r == r1 && c == c1) {
					var p = (b.Child as Panel);
					// Replaces the whole cell content; on a header cell this also removes the slot
					// at Children[1] where sort places the arrow.
					p.Children.Clear();
					p.Children.Add(fe);
				}
			});
		}
		/// <summary>
		/// Row of the previous click, used with lastDateClick to detect a double click.
		/// </summary>
		int lastRow;
		bool canSort = false;
		public bool CanSort {
			get {
				return canSort;
			}
			set {
				canSort = value;
			}
		}

		public virtual void addValues(string[] sarr, bool isHeader = false) {
			addValues(sarr, Brushes.Black, isHeader);
		}

		public void setColumnWidthByHeaderName(string hdrName, System.Windows.GridLength w) {
			int colIndex = getColIndexByHeaderName(hdrName);
			setColumnWidth(w, colIndex);
		}
		public void setStarsToColumns(double[] arr) {
			// Each value becomes a star weight, so [1, 2] gives the columns one third and two
			// thirds of the width.
			if (arr.Length != ColumnDefinitions.Count) throw new Exception(string.Format("Не совпадает число колонок ({0}) и число размеров для них ({1})!", ColumnDefinitions.Count, arr.Length));
			for (int i = 0; i < arr.Length; i++) {
				ColumnDefinitions[i].Width = new GridLength(arr[i], GridUnitType.Star);
			}
		}

		public void setColumnWidth(System.Windows.GridLength w, int colIndex) {
			setColWidth(colIndex, w);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="head"></param>
		/// <returns>black при header</returns>
		System.Windows.Media.Brush getBorderBrush(bool head) {
			return head ? Brushes.Black : getBrushForSimpleRows();
		}
		/// <summary>
		/// gray
		/// </summary>
		/// <returns></returns>
		protected virtual Brush getBrushForSimpleRows() {
			return Brushes.Gray;
		}
		/// <summary>
		/// Only column 0 gets a left edge and only the header gets a top edge, so neighbouring
		/// cells share single lines; a header cell in column 2 gets (0,1,1,1).
		/// </summary>
		protected virtual Thickness getBorders(bool hdr, int col) {
		
			var left = 0.0;
			if (col == 0) left = 1;
			if (hdr) {
				return new Thickness(left, 1, 1, 1);
			} else return new Thickness(left, 0, 1, 1);
		}
		protected virtual double getMinWidth() { return 0; }
		/// <summary>
		/// Appends one row at index RowDefinitions.Count - 1. Column definitions are created only
		/// on a header call, so the header must be added first and it fixes the column count.
		/// </summary>
		public virtual void addValues(string[] sarr, Brush brText, bool isHeader = false) {
			RowDefinitions.Add(new RowDefinition());
			for (int i = 0; i < sarr.Length; i++) {
				if (isHeader) {
					var cd = new ColumnDefinition();
					var minW = getMinWidth();
					if (minW > 0) cd.MinWidth = minW;
					ColumnDefinitions.Add(cd);
				}
				var bo = new Border();

				var brush = getBrush(isHeader);
				bo.Background = brush;
				bo.BorderThickness = getBorders(isHeader, i);
				bo.BorderBrush = getBorderBrush(isHeader);

				FrameworkElement fe1;
				if (isHeader) fe1 = new WrapPanel();
				else fe1 = getPanel(sarr[i], brText);
				if (isHeader) {
					var fe2 = getTextBlockHeader(sarr[i], brText);
					(fe1 as Panel).Children.Add(fe2);
					// This transparent 15-pixel square is the header panel's Children[1], the slot
					// that sort fills with the arrow.
					var itemWidth1 = 15.0;
					(fe1 as Panel).Children.Add(new Grid { Width = itemWidth1, Height = itemWidth1, Background = Brushes.Transparent });

					fe1.HorizontalAlignment = HorizontalAlignment.Center;
					fe1.Margin = new Thickness(3);
				}
				bo.Child = fe1;
				Grid.SetColumn(bo, i);
				Grid.SetRow(bo, RowDefinitions.Count - 1);
				var splW = 5.0;
				Children.Add(bo);
				// A 5-pixel splitter sits on the right edge of every header column except the
				// last; with no row set it stays in row 0.
				if (isHeader && i != sarr.Length - 1) {
					var spl = new GridSplitter();
					Grid.SetColumn(spl, i);
					spl.Width = splW;
					spl.Background = Brushes.Transparent;
					spl.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
					Children.Add(spl);
				}
			}
		}

		protected virtual FrameworkElement getPanel(string ss, Brush brr) {
			var el = getTextBlock(ss, brr);
			return new Grid() {
				Children = { el },
			};
		}
		protected virtual FrameworkElement getTextBlockHeader(string s, Brush brText) {
			return new TextBlock { Text = s, Margin = new Thickness(3)
			, TextWrapping = TextWrapping.Wrap, Foreground = brText,  FontWeight=FontWeights.Bold};
		}
		protected virtual FrameworkElement getTextBlock(string s, Brush brText) {
			return new TextBlock {
				Text = s, Margin = new Thickness(3)
				, TextWrapping = TextWrapping.Wrap, Foreground = brText
			};
		}
		public void clearRowCurrent() {
			rowCurr = rowCurr0;
			rowLastNonHeader = -1;
			// -10 matches no row, so every data row returns to its normal colours.
			light(-10);
		}
		/// <summary>
		/// count excludes header
		/// </summary>
		public int Count {
			get {
				var cnt = RowDefinitions.Count;
				// Four RowDefinitions give 3; zero or one give 0.
				return cnt <= 1 ? 0 : cnt - 1;
			}
		}

		/// <summary>
		/// Нумерация с 1. rowCurr==0 - на заголовке
		/// </summary>
		public int RowCurrent { get { return rowCurr; } }
		
		/// <summary>
		/// rowCurr is reset first, so a click that reaches no cell leaves nothing selected.
		/// </summary>
		protected void GridSort_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			rowCurr = rowCurr0;
			var l = CommonHelper.getParentalsChain(e.Source, true);
			foreach (var o in l) {
				var b = o as Border;
				if (b != null && b.Parent is GridSort) {
					var r = Grid.GetRow(b);
					if (r != 0) rowLastNonHeader = r;
					selRow(r);
					var c = Grid.GetColumn(b);
					if (CanSort && r == 0) {
						sort(c);
					}
				}
			}
			// A second click on the same data row within 1000 ms raises MouseDoubleClick and
			// clears the timestamp, so a third click starts a new pair; clicks at 0 and 600 ms
			// fire it, clicks at 0 and 1500 ms just restart the timer. Header clicks leave the
			// timing alone.
			if (rowCurr > 0) {
				if (lastDateClick != null && lastRow == rowCurr) {
					var dt = DateTime.Now;
					var diff = dt - lastDateClick;
					var diff1 = diff.Value.TotalMilliseconds;
					lastDateClick = diff1 < 1000 ? (DateTime?)null : dt;
					if (diff1 < 1000 && MouseDoubleClick != null) {
						MouseDoubleClick(rowCurr);
					}
				}
				else {
					lastDateClick = DateTime.Now;
					lastRow = rowCurr;
				}
			}
		}

		public event Action<int> MouseDoubleClick;
		public event Action<int> OnRowClick;
		public event Action<GridSort, int> OnRowClickWithSender;
		/// <summary>
		/// Selecting row 0 only sets rowCurr: no events are raised and no highlight is drawn.
		/// </summary>
		protected void selRow(int r) {
			rowCurr = r;
			if (r != 0) rowLastNonHeader = r;
			if (r != 0) {
				if (OnRowClick != null) OnRowClick(r);
				if (OnRowClickWithSender != null) OnRowClickWithSender(this, r);
			}
			if (r != 0) light(r);
		}
		/// <summary>
		/// 0..count
		/// </summary>
		/// <param name="p"></param>
		public void selectRow(int p) {
			// Zero-based: selectRow(0) selects grid row 1, the first data row.
			selRow(p + 1);
		}
		/// <summary>
		/// Records the last applied order and column; colIndex -1 means no sort has been applied
		/// yet.
		/// </summary>
		SortInfo si1 = new SortInfo() {colIndex = -1};
		public SortInfo SortInfo {
			get { 
				return si1; 
			}
		}

		#region сортировка
		public event Action<Exception> OnException;
		Path pathAsc;
		Path pathDEsc;
		/// <summary>
		/// Gives 1 for Asc and -1 for Desc. getSortOrder casts the column Tag, so it needs the Tag
		/// to be set, which sort does first.
		/// </summary>
		protected int getOrd(int co) {
			var so = getSortOrder(co);
			var ord = so == SortOrder.Asc ? 1 : -1;
			return ord;
		}
		public static int compareClassic(ItemForSort s1, ItemForSort s2) {
			var t1 = s1.ChildMain as TextBlock;
			var t2 = s2.ChildMain as TextBlock;
			// Compares the text as strings, so "10" sorts before "9".
			var i = t1.Text.CompareTo(t2.Text);
			return i;
		}
		protected virtual int sortComparer(ItemForSort s1, ItemForSort s2) {
			var ord = getOrd(s1.Col);
			return ord * compareClassic(s1, s2);
		}
		protected SortOrder getSortOrder(int col) {
			var so = (SortOrder)ColumnDefinitions[col].Tag;
			return so;
		}
		void sort(int col) {
			// The first click on a column gives Asc and each later click flips it; each column
			// keeps its own order in its Tag.
			if (ColumnDefinitions[col].Tag == null) ColumnDefinitions[col].Tag = SortOrder.Asc;
			else {
				if ((SortOrder)ColumnDefinitions[col].Tag == SortOrder.Asc) ColumnDefinitions[col].Tag = SortOrder.Desc;
				else ColumnDefinitions[col].Tag = SortOrder.Asc;
			}

			var so1 = getSortOrder(col);
			sort(so1, col);

		}
		public virtual void sort(SortOrder so, int col) {
			try {
				ColumnDefinitions[col].Tag = so;
				si1.sortOrder = so;
				si1.colIndex = col;
				// One item per data row, holding the cell of the sorted column together with its
				// current row.
				var list2 = new List<ItemForSort>();
				processElems((b, r, c) => {
					if (r > 0 && c == col) {
						var p = b.Child as Panel;
						var co = p.Children[0];
						ItemForSort s = new ItemForSort(co, r, c);
						list2.Add(s);
					}
				});
				list2.Sort(sortComparer);
				var dict = new Dictionary<int, object>();
				var rowCurrNew = -1;
				// setRow marks each moved Border with Tag 1 so a later call does not move it
				// again. With B in row 1 and A in row 2, ascending, A's cells go to row 1 and are
				// marked, and setRow(1, 2) then moves only B's unmarked cells.
				for (int i = 0; i < list2.Count; i++) {
					setRow(list2[i].Row, i + 1);
					// The previously selected data row is found at its new index and selected
					// again, which raises the row events.
					if (rowLastNonHeader == list2[i].Row && rowCurrNew == -1) {
						rowCurrNew = i + 1;
					}
					// Row tags are gathered by new index and written back only after the loop,
					// because writing them in place would overwrite tags that have not been read
					// yet.
					dict.Add(i + 1, RowDefinitions[list2[i].Row].Tag);
				}
				if (rowCurrNew != -1) {
					selRow(rowCurrNew);
				}
				for (int i = 1; i < RowDefinitions.Count; i++) {
					RowDefinitions[i].Tag = dict[i];
				}
				Path path1 = getPath(so);
				processElems((b, r, c) => {
					// Clears every move marker so the next sort starts fresh; only the header cell
					// of the sorted column receives the arrow.
					b.Tag = null;
					if (r == 0 && c == col) {
						path1.HorizontalAlignment = HorizontalAlignment.Center;
						path1.VerticalAlignment = VerticalAlignment.Center;
						var p1 = (b.Child as Panel);
						var p3 = (p1.Children[1] as Panel);
						p3.Children.Clear();
						// Both shared arrows are taken out of any previous header slot first,
						// because a WPF element can have only one parent.
						if (pathAsc.Parent as Panel != null) (pathAsc.Parent as Panel).Children.Remove(pathAsc);
						if (pathDEsc.Parent as Panel != null) (pathDEsc.Parent as Panel).Children.Remove(pathDEsc);
						p3.Children.Add(path1);
					}
				});
			} catch (Exception e) {
				// Any failure during sorting goes to OnException when it has subscribers, and is
				// rethrown otherwise.
				if (OnException != null) OnException(e);
				else throw;
			}
		}
		private Path getPath(SortOrder so) {
			Path path;
			if (so == SortOrder.Asc) path = pathAsc; else path = pathDEsc;
			return path;
		}
		void setRow(int indOld, int indNew) {
			var list = new List<Border>();
			processElems((b, r, c) => {
				if (r == indOld && b.Tag == null) list.Add(b);
			});
			for (int i = 0; i < list.Count; i++) {
				Grid.SetRow(list[i], indNew);
				list[i].Tag = 1;
			}
		}
		List<object> getObjects() {
			var l = new List<object>();
			// One entry per row, with the header included at index 0.
			foreach (RowDefinition rd in RowDefinitions) l.Add(rd.Tag);
			return l;
		}
		#endregion
		#region выделение
		/// <summary>
		/// Каждый раз при выделении строки (не при наведении) спрашивает, какого цвета нужно сделать выделение. Можно использовать для разноцветной подсветки.
		/// </summary>
		public event Func<Brush> getSelectedBrushDel;
		protected virtual Brush getSelectedBrush() {
			if (getSelectedBrushDel == null) return Brushes.LightGreen; else return getSelectedBrushDel();
		}
		protected virtual void afterLightBorder(Border b, bool isLight) { }
		/// <summary>
		/// The row r1 gets the selected brush, other data rows go back to the normal background,
		/// and the header is left untouched unless r1 is 0.
		/// </summary>
		private void light(int r1) {
			processElems((b, r, c) => {
				Brush br;
				if (r1 == r) {
					br = getSelectedBrush();
					b.Background = br;
					b.BorderBrush = getBorderBrush(r == 0);
					afterLightBorder(b, true);
				} else {
					if (r != 0) {
						// Here r is never 0, so this is always the white data-row background.
						br = getBrush(r == 0);
						b.Background = br;
						b.BorderBrush = getBorderBrush(r == 0);
						afterLightBorder(b, false);
					}
				}
			});
		}
		protected Brush getBrush(bool header) {
			var brush = header ? Brushes.LightGray : Brushes.White;
			return brush;
		}
		#endregion
		public virtual List<string> getAllTextes(int r) {
			var res = new List<string>();
			processElemsWithPanelAndText((b, r1, c, p, tb) => {
				if (r == r1) {
					res.Add(tb.Text);
				}
			});
			return res;
		}
		/// <summary>
		/// Only Border children are visited, so splitters are skipped; the order follows Children
		/// insertion, not row order.
		/// </summary>
		protected void processElems(Action<Border, int, int> at) {
			int r;
			int c;
			foreach (UIElement br in Children) {
				if (br is Border) {
					c = Grid.GetColumn(br);
					r = Grid.GetRow(br);
					at(br as Border, r, c);
				}
			}
		}
		protected string getHeaderNameByIndex(int c1) {
			// Returns an empty string when no header text cell sits in column c1.
			string s = "";
			processElemsWithPanelAndText((b, r, c, p, tb) => {
				if (r == 0 && c == c1) {
					s = tb.Text;
				}
			});
			return s;
		}
		public void showAllRows() {
			processElems((b, r, c) => {
				if (r == 0) return;
				b.Visibility = Visibility.Visible;
			});
			allShown = true;
		}
		protected bool allShown = true;
		/// <summary>
		/// arr lists the data rows to keep visible and all others are collapsed; with three data
		/// rows, hideRows([2]) hides rows 1 and 3. allShown becomes false only if some row was
		/// hidden.
		/// </summary>
		public void hideRows(int[] arr) {
			var list = new List<int>(arr);
			processElems((b, r, c) => {
				if (r == 0) return;
				if (list.Contains(r)) {
					b.Visibility = Visibility.Visible;
				} else {
					b.Visibility = Visibility.Collapsed;
					allShown = false;
				}
			});
		}
		/// <summary>
		/// возвращает пустое, 
		/// если ни одна выделена
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		public string getValueByColIndex(int i) {
			// i is used as a column index; "" is returned when no data row is selected or the cell
			// holds no TextBlock.
			if (rowCurr > 0) {
				var tb = getElementByColHeaderName(i, rowCurr);
				return tb == null ? "" : tb.Text;
			} else return "";
		}
	}
}
