/*
 * Static WPF helpers for several jobs: parsing attribute strings into layout and font values,
 * inserting and deleting Grid rows and columns, walking logical trees up and down, copying Inline
 * content and elements through XAML strings, converting between GDI+ bitmaps and WPF bitmap
 * sources, sizing windows from screen metrics, and picking a certificate. The picker loads
 * certificates from a store into CertInfo rows and shows them in a WindowSelectListView. Its extra
 * button runs runCert and bindCertToKeyMedia1, then reloads the same store into the list.
 * getParentalWindow and processParents build on getParentalsChain, processAllChild builds on
 * getAllChild, and CopyInlines builds on getInlineFromXaml and GetObjectFromXaml. The only shared
 * mutable state is the seed that RandomColor advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml;
using CommonLib.util;
using CommonWpfLib.forms;
using Microsoft.Win32;

namespace CommonWpfLib.utils
{
	public static class CommonHelper
	{
		/// <summary>
		/// verboseDecoration returns this when a collection is null or has no recognised location,
		/// and createDecorationCollection turns it back into an empty collection because it matches
		/// none of the four names.
		/// </summary>
		public const string DECOR_NONE="none";
		
		private class CertItem
		{
			public string name{get;set;}
			public System.Security.Cryptography.X509Certificates.X509Certificate2 cert{get;set;}
		}
		
		/// <summary>
		/// Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name, so
		/// "top" fails while "Top" gives VerticalAlignment.Top.
		/// </summary>
		public static VerticalAlignment convertVertAl(string s)
		{
			VerticalAlignment vrt = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), s);
			return vrt;
		}
		
		/// <summary>
		/// -1 marks "not yet seeded"; RandomColor replaces it on its first call and then increments
		/// it once per call.
		/// </summary>
		private static int seed= -1;

		/// <summary>
		/// Each call subscribes another SelectionChanged handler and appends items without clearing
		/// old ones, so filling the same ListBox twice runs the callback twice per selection. The
		/// callback gets the ListBoxItem, and the source object is in its Tag.
		/// </summary>
		public static void fillListBox(ListBox lb, System.Collections.IList list, Func<object,string> getContent, Action<ListBoxItem> run)
		{
			//Загрузка списка с привязкой обработчика для выбора элемента
			
			lb.SelectionChanged+=delegate(object s, SelectionChangedEventArgs e)
			{
				// Deselection also raises SelectionChanged; with nothing selected there is no item
				// to pass, so the callback is skipped.
				if(lb.SelectedItems.Count==0)return;
				ListBoxItem  sel=lb.SelectedItems[0] as ListBoxItem;
				run.Invoke(sel);
			};
			
			foreach(object elem in list)
			{
				ListBoxItem lbi = new ListBoxItem();
				
				lbi.Tag=elem;
				lbi.Content= getContent.Invoke(elem);
				lb.Items.Add(lbi);
			}
		}
		
		/// <summary>
		/// Commas become spaces before conversion, so "0,0,0,1" is read as "0 0 0 1": left 0, top
		/// 0, right 0, bottom 1.
		/// </summary>
		public static Thickness convertThickness(string s)
		{
			// 0,0,0,1
			ThicknessConverter ttc = new ThicknessConverter();
			Thickness th1 = (Thickness)ttc.ConvertFromString(s.Replace(",", " "));
			return th1;
		}
		
		public static FontWeight convertFontWeight(string s)
		{
			FontWeightConverter ffc = new FontWeightConverter();
			object w = ffc.ConvertFromString(s);
			return (FontWeight)w;
		}
		
		/// <summary>
		/// Joins the pieces from getInlinesTexts, so a block of Run "a", LineBreak, Run "b" with
		/// sep "\n" gives "a\nb".
		/// </summary>
		public static string getInlinesTextsOneString(this TextBlock tb, string sep)
		{
			List<string> list = getInlinesTexts(tb);
			return String.Join(sep, list.ToArray());
		}
		
		/// <summary>
		/// Returns one string per Run or Span, in order. Bold, Italic and Hyperlink derive from
		/// Span and take the Span branch. Line breaks add nothing, and any other inline type
		/// throws.
		/// </summary>
		public static List<string> getInlinesTexts(TextBlock tb)
		{
			List<string> list = new List<string>();
			foreach(Inline inl in tb.Inlines)
			{
				if(inl is System.Windows.Documents.Run)
				{
					list.Add((inl as System.Windows.Documents.Run).Text);
				}
				else if(inl is System.Windows.Documents.Span)
				{
					Span sp = inl as System.Windows.Documents.Span;
					// Only the Span's first child is read, and it must be a Run. A Span with "x"
					// then "y" contributes just "x", and an empty Span contributes nothing.
					if(sp.Inlines.Count>0)
					{
						string ss = (sp.Inlines.FirstInline as System.Windows.Documents.Run).Text;
						list.Add(ss);
					}
					
				}
				else if(inl is LineBreak)
				{
					continue;
				}
				else
				{
					throw new Exception("Неизвестный инлайн: "+inl.GetType().Name);
				}
			}
			
			return list;
		}
		
		/// <summary>
		/// Hands each child to the callback with its attached Grid.Row and Grid.Column, which are 0
		/// when unset.
		/// </summary>
		private static void processChildren(Grid g, Action<UIElement,int,int> del)
		{
			foreach(UIElement ui in g.Children) 
			{
				del.Invoke(ui, Grid.GetRow(ui), Grid.GetColumn(ui));
			}
		}
		/// <summary>
		/// Shifts every child at or below the insertion index down one row. Inserting at 1 moves a
		/// child from row 1 to 2 and leaves row 0 untouched.
		/// </summary>
		public static void addRowInGrid(Grid g, int i, RowDefinition rd)
		{
			g.RowDefinitions.Insert(i, rd);
			
			processChildren(g, (ui,r,c)=>
			{
				if(r>=i)
				{
					Grid.SetRow(ui, r+1);
				}
			});
		}
		/// <summary>
		/// Removes the column definition, deletes every child whose Grid.Column equals i, then
		/// moves children right of it one column left. Deleting column 1 drops the children in
		/// column 1 and moves column 2 to 1.
		/// </summary>
		public static void deleteColInGrid(Grid g, int i)
		{
			g.ColumnDefinitions.RemoveAt(i);
			
			// Matches are collected first because Children cannot be changed while processChildren
			// is enumerating it.
			List<UIElement> list = new List<UIElement>();
			processChildren(g, (ui,r,c)=>{
				if(c==i)
				{
					list.Add(ui);
				}
			});
			
			foreach(UIElement ui in list)g.Children.Remove(ui);
			
			processChildren(g, (ui,r,c)=>{
				if(c>i)
				{
					Grid.SetColumn(ui, c-1);
				}
			});
		}
		/// <summary>
		/// Same three steps as deleteColInGrid, applied to rows: the definition goes, children in
		/// row i are removed, and rows below i move up by one.
		/// </summary>
		public static void deleteRowInGrid(Grid g, int i)
		{
			g.RowDefinitions.RemoveAt(i);
			
			List<UIElement> list = new List<UIElement>();
			processChildren(g, (ui,r,c)=>{
				if(r==i)
				{
					list.Add(ui);
				}
			});
			
			foreach(UIElement ui in list)g.Children.Remove(ui);
			
			processChildren(g, (ui,r,c)=>{
				if(r>i)
				{
					Grid.SetRow(ui, r-1);
				}
			});
		}
		
		public static FontStyle convertFontStyle(string s)
		{
			FontStyleConverter ffc = new FontStyleConverter();
			object w = ffc.ConvertFromString(s);
			return (FontStyle)w;
		}
		
		/// <summary>
		/// Returns the element's Name followed by its ancestors' names, nearest first. The walk
		/// stops at the first parent that is not a FrameworkElement, because the cast gives null
		/// there.
		/// </summary>
		public static List<string> getParentsNames(FrameworkElement o)
		{
			List<string> res = new List<string>();
			if(o==null) return res;
			res.Add(o.Name);
			if(o.Parent!=null)res.AddRange(getParentsNames(o.Parent as FrameworkElement));
			return res;
		}
		
		/// <summary>
		/// Measures text in the current culture, left to right, using a Typeface built from the
		/// family name. The size depends only on font and text; the brush plays no part.
		/// </summary>
		public static System.Windows.Size getTextSize(string text, FontFamily fFamily, double fSize)
		{
	 		var formattedText = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture,FlowDirection.LeftToRight,
	                                              new Typeface(fFamily.ToString()),fSize,Brushes.Black);
	    	Size size = new Size(formattedText.Width, formattedText.Height);
			return size;
		}
		
		/// <summary>
		/// Every call makes a new Random from the shared seed and then advances the seed, so calls
		/// in one run use different sequences. Each channel is Next(128)+128, which is 128..255, so
		/// colors are always light and opaque.
		/// </summary>
		public static Brush RandomColor()
		{
			if(seed==-1)seed=DateTime.Now.Millisecond;
			Random rnd = new Random(seed);
			seed++;
			return new SolidColorBrush(Color.FromArgb(255, (byte)(rnd.Next(128) + 128), (byte)(rnd.Next(128) + 128), (byte)(rnd.Next(128) + 128)));
		}
		
		/// <summary>
		/// Reports only the first decoration in the collection by its location name. A collection
		/// holding Underline then Strikethrough gives "Underline".
		/// </summary>
		public static string verboseDecoration(TextDecorationCollection coll)
		{
			string res = DECOR_NONE;
			if(coll!=null)
			{
				foreach(TextDecoration td in coll)
				{
					if(td.Location==TextDecorationLocation.Underline){res = "Underline";break;}
					if(td.Location==TextDecorationLocation.Strikethrough){res = "Strikethrough";break;}
					if(td.Location==TextDecorationLocation.Baseline){res = "Baseline";break;}
					if(td.Location==TextDecorationLocation.OverLine){res = "OverLine";break;}
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// Inverse of verboseDecoration. "Underline", "Strikethrough", "Baseline" and "OverLine"
		/// give a one-entry collection; any other string, DECOR_NONE included, gives an empty one.
		/// </summary>
		public static TextDecorationCollection createDecorationCollection(string decorString)
		{
			TextDecorationCollection tdc = new TextDecorationCollection();
			TextDecorationLocation loc = TextDecorationLocation.Underline;
			bool noTextDecor = false;
			if(decorString=="Underline")loc=TextDecorationLocation.Underline;
			else
			if(decorString=="Strikethrough")loc=TextDecorationLocation.Strikethrough;
			else
			if(decorString=="Baseline")loc=TextDecorationLocation.Baseline;
			else
			if(decorString=="OverLine")loc=TextDecorationLocation.OverLine;
			else {noTextDecor=true;}
			TextDecoration td = new TextDecoration(); 
			td.Location = loc;
			if(!noTextDecor)tdc.Add(td);
			return tdc;
		}
		
		/// <summary>
		/// The three Product* methods read the assembly that defines the main window's type, so
		/// Application.Current.MainWindow must already be set.
		/// </summary>
		public static string ProductNameAndVersion()
		{
			System.Reflection.Assembly assembly = System.Windows.Application.Current.MainWindow.GetType().Assembly;
			System.Reflection.AssemblyName assemblyname = assembly.GetName();
			return assemblyname.Name+" "+assemblyname.Version;
		}
		
		public static string ProductVersion()
		{
			System.Reflection.Assembly assembly = System.Windows.Application.Current.MainWindow.GetType().Assembly;
			System.Reflection.AssemblyName assemblyname = assembly.GetName();
			return assemblyname.Version.ToString();
		}

		public static string ProductNamePure()
		{
			System.Reflection.Assembly assembly = System.Windows.Application.Current.MainWindow.GetType().Assembly;
			System.Reflection.AssemblyName assemblyname = assembly.GetName();
			return assemblyname.Name;
		}
		
		/// <summary>
		/// Serialises each inline separately with XamlWriter, one XAML string per inline, in
		/// collection order.
		/// </summary>
		public static List<string> getInlinesXamlArr(InlineCollection  coll)
		{
			List<string> res = new List<string>();
			foreach(Inline c in coll)
			{
				object tag = c.Tag;
            	string xaml = System.Windows.Markup.XamlWriter.Save(c);
				res.Add(xaml);
			}
			return res;
		}
		
		public static VerticalAlignment verticalAlignmentParse(string s)
		{
			VerticalAlignment vrt = (VerticalAlignment)Enum.Parse(typeof(VerticalAlignment), s);
			return vrt;
		}
		public static HorizontalAlignment horizontalAlignmentParse(string s)
		{
			HorizontalAlignment vrt = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), s);
			return vrt;
		}
		
		/// <summary>
		/// Windows CryptoAPI call that looks up the key provider for the certificate context and,
		/// when it succeeds, records that provider info on the certificate.
		/// </summary>
		[DllImport("Crypt32.dll", SetLastError = true)]
		static extern bool CryptFindCertificateKeyProvInfo([In]
               IntPtr crt_context, 
             [In]
               int flags,
             [In]
               IntPtr reserved);
		
		/// <summary>
		/// Builds the tool strip for SelectCertificate. Clicking the button runs the bind dialogs
		/// and then reloads the same store, so a certificate added to the store during binding
		/// shows up in the open window.
		/// </summary>
		private static FrameworkElement getPanelWithCertBinder(System.Security.Cryptography.X509Certificates.StoreName storeNAme1, System.Security.Cryptography.X509Certificates.StoreLocation loc1, WindowSelectListView w1, string []hdrs, int []wides)
		{
			WrapPanel wp = new WrapPanel();
			Button bBindCert = new Button();
			bBindCert.Padding=new Thickness(4,2,4,2);
			bBindCert.Margin=new Thickness(4);
			bBindCert.Content="Привязка сертификата к ключевому носителю...";
			
			bBindCert.Click+=delegate(object s, RoutedEventArgs e)
			{
				string res = runCert();
				System.Collections.Generic.List<CertInfo> list = CommonHelper.getCerts(storeNAme1, loc1);
				w1.refreshList(list, hdrs, wides);
			};
			
			wp.Children.Add(bBindCert);
			
			return new Border()
			{
				BorderThickness = new Thickness(0,0,0,1),
				BorderBrush = Brushes.Black,
				Child=wp
			};
		}
		
		/// <summary>
		/// Row object shown in the selection list. It keeps the certificate so SelectCertificate
		/// can return it after the user picks a row.
		/// </summary>
		private class CertInfo
		{
			private System.Security.Cryptography.X509Certificates.X509Certificate2 cert1;
			
			public string Fio{get;set;}
			public string Thumbprint{get;set;}
			public DateTime NotBefore{get;set;}
			public DateTime NotAfter{get;set;}
			
			public System.Security.Cryptography.X509Certificates.X509Certificate2 getCert()
			{
				return cert1;
			}
			public CertInfo(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
			{
				cert1=cert;
				// The display name comes from the certificate's Subject string through ASN1Parser.
				Dictionary<string,string> map = ASN1Parser.parse(cert.Subject);
				string fio = ASN1Parser.getName(map);
				
				Fio = fio;
				Thumbprint = cert.Thumbprint;
				NotBefore=cert.NotBefore;
				NotAfter=cert.NotAfter;
			}
		}
		
		/// <summary>
		/// Wraps each certificate from the store in a CertInfo, keeping the store's order.
		/// </summary>
		private static List<CertInfo> getCerts(System.Security.Cryptography.X509Certificates.StoreName storeNAme1, System.Security.Cryptography.X509Certificates.StoreLocation loc1)
		{
			List<System.Security.Cryptography.X509Certificates.X509Certificate2> list=CommonUtils.getCertificates(storeNAme1, loc1);
			List<System.Windows.Controls.ListBoxItem> res = new List<ListBoxItem>();
			
			List<CertInfo> list1 = new List<CertInfo>();
			
			foreach(System.Security.Cryptography.X509Certificates.X509Certificate2 cert in list)
			{
				CertInfo ci = new CertInfo(cert);
				list1.Add(ci);
			}
			
			return list1;
		}
		
		
		/// <summary>
		/// Returns the chosen certificate, or null when the dialog is cancelled or closed.
		/// </summary>
		public static System.Security.Cryptography.X509Certificates.X509Certificate2 SelectCertificate(System.Security.Cryptography.X509Certificates.StoreName storeNAme1, System.Security.Cryptography.X509Certificates.StoreLocation loc1, ImageSource icon=null)
		{
			List<CertInfo> list = getCerts(storeNAme1, loc1);
			
			int wide = 150;
			
			string[] hdrs = {"ФИО", "Отпечаток", "Начало действия", "Окончание действия"};
			// The last two columns, the validity dates, get a width of 150.
			int[] wides = {0,0,wide,wide};
			WindowSelectListView w1 = new WindowSelectListView(list, icon, hdrs, wides);
			FrameworkElement fe1 = getPanelWithCertBinder(storeNAme1, loc1, w1, hdrs, wides);
			w1.addExtraTools(fe1);
			w1.Title = "Выберите сертификат";
			if(w1.ShowDialog()??false)
			{
				CertInfo ci = w1.getResult() as CertInfo;
				return ci.getCert();
			}
			else return null;
		}
		
		/// <summary>
		/// Returns true only when the user presses Yes in a Yes/No question box.
		/// </summary>
		public static bool ask(string s)
		{
			MessageBoxResult res= MessageBox.Show(s,"Вопрос",MessageBoxButton.YesNo,MessageBoxImage.Question);
			return res==MessageBoxResult.Yes;
		}
		
		public static void tell(string s, string tit = "Сообщение")
		{
			MessageBox.Show(s, tit);
		}
		
		/// <summary>
		/// Returns the thumbprint of the chosen .cer file once binding has been attempted, whether
		/// or not it succeeded. Returns "" when the user declines or cancels the file dialog.
		/// </summary>
		public static string runCert()
		{
			if(ask("Хотите привязать сертификат к ключевому носителю?")) 
			{
				OpenFileDialog cd = new Microsoft.Win32.OpenFileDialog();
				cd.Filter = "Сертификаты *.cer|*.cer";
				if(cd.ShowDialog()??false)
				{
					System.Security.Cryptography.X509Certificates.X509Certificate2 cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(cd.FileName);
					bindCertToKeyMedia1(cert);
					
					return cert.Thumbprint;
				}
			}
			
		  return "";
		}
		
		/// <summary>
		/// Passed to CryptFindCertificateKeyProvInfo so that it searches the current user's key
		/// sets.
		/// </summary>
		public const int CRYPT_FIND_USER_KEYSET_FLAG = 0x00000001;
		
		/// <summary>
		/// Binding works on the copy of the certificate in the LocalMachine Personal (My) store, so
		/// that store must open for writing. If the certificate is missing, the user may have it
		/// added first. Returns true only when the native call succeeds.
		/// </summary>
		private static bool bindCertToKeyMedia1(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
		{
			System.Security.Cryptography.X509Certificates.X509Store store2 = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
			try
			{
				store2.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite);
			}
			catch(Exception ex)
			{
				tell("Не удалось открыть хранилище Личные на запись: "+ex.Message);
				return false;
			}
			// Looks up the certificate by thumbprint with validOnly false, so an expired or
			// untrusted certificate is still found.
			System.Security.Cryptography.X509Certificates.X509Certificate2Collection coll = store2.Certificates.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByThumbprint, cert.Thumbprint, false);
			System.Security.Cryptography.X509Certificates.X509Certificate2 sert;
			if(coll.Count==0) 
			{
				if(!ask("Предположительно, сертификат отсутствует в хранилище Личные - установить его туда (иначе невозможно осуществить привязку)?"))
				{
					store2.Close();
					return false;
				}
				store2.Add(cert);//св-в сохраняет сразу
				// The search is repeated after Add so that sert refers to the instance held by the
				// store.
				coll = store2.Certificates.Find(System.Security.Cryptography.X509Certificates.X509FindType.FindByThumbprint, cert.Thumbprint, false);
				if(coll.Count==0) 
				{
					tell("Сертификат не найден в хранилище Личные даже после установки!");
					return false;
				}
				sert=coll[0];
			}
			else
			{
				sert=coll[0];
			}
			//существующий сертификат видимо лексикографически первый возьмем
			string currdir=System.IO.Directory.GetCurrentDirectory();
			bool res2 = CryptFindCertificateKeyProvInfo(sert.Handle, CRYPT_FIND_USER_KEYSET_FLAG, IntPtr.Zero);
			System.IO.Directory.SetCurrentDirectory(currdir);
			store2.Close();
			if(res2)tell("Сертификат успешно привязан.");
			return res2;
		}
		
		/// <summary>
		/// Each source inline is copied by saving it to XAML and loading it back, because one
		/// Inline object can belong to only one collection. The target is cleared first, so it ends
		/// up with copies of the source's inlines only.
		/// </summary>
		public static void CopyInlines(TextBlock src, TextBlock dst)
		{
			List<Inline> inl2 = new List<Inline>();
			
			dst.Inlines.Clear();
			
			foreach(Inline inl in src.Inlines)
			{
				Inline c=getInlineFromXaml(XamlWriter.Save(inl));
				inl2.Add(c);
			}
			foreach(Inline c in inl2)
			{
				Inline d = c;
				dst.Inlines.Add(d);
			}
		}
		
		public static Inline getInlineFromXaml(string txt)
		{
			Inline run1 = (Inline)CommonHelper.GetObjectFromXaml(txt);
			return run1;
		}
		
		/// <summary>
		/// XAML parse errors come out as a plain Exception with a short message. Any other failure
		/// is rethrown with the full original exception text.
		/// </summary>
		public static object GetObjectFromXaml(string xaml)
		{
			try
			    {
			      var stringReader = new System.IO.StringReader(xaml);
			      var xmlReader = System.Xml.XmlReader.Create(stringReader);

			      return System.Windows.Markup.XamlReader.Load(xmlReader);
			    }
			    catch (System.Windows.Markup.XamlParseException)
			    {
			     throw new Exception("ошибка парсинга XAML");
			    }
			catch (Exception ef)
			{
				throw new Exception("ошибка в GetObjectFromXaml: "+Environment.NewLine+ef.ToString());
			}
		}
		
		/// <summary>
		/// Width is the whole primary screen, while height is the work area, which leaves out the
		/// taskbar.
		/// </summary>
		public static void SetFullscreenWindowSize(Window w)
		{
			w.Width = SystemParameters.PrimaryScreenWidth;
			w.Height= SystemParameters.WorkArea.Height;
		}
		
		public static Image getImageFromRes(string s, FrameworkElement w)
		{
			return getImageFromRes(s,w.GetType());
		}
		
		public static Uri getUri(string s, Type type)
		{
			 // получить наименование проекта
            string assemblyShortName = Path.GetFileNameWithoutExtension(type.Assembly.CodeBase);
			// This value is overwritten on the next line, so only the ";component/" form is used.
			string str = @"pack://application:,,,/"+s;
            str= @"pack://application:,,,/" + assemblyShortName + @";component/" +s;
            Uri uri = new Uri(str, UriKind.RelativeOrAbsolute);
			return uri;
		}
		
		public static ImageBrush getImageBrushFromBitmap(System.Drawing.Bitmap bitmap)
		{
			BitmapSource bitmapsource  = getBitmapSourceFromBitmap(bitmap);
			ImageBrush ib = new ImageBrush(bitmapsource);
			return ib;
		}
		
		/// <summary>
		/// Round-trips the GDI+ bitmap through PNG in memory, which keeps transparency.
		/// </summary>
		public static BitmapSource getBitmapSourceFromBitmap(System.Drawing.Bitmap bitmap)
		{
			using (var memory = new MemoryStream())
                {
                    bitmap.Save(memory, ImageFormat.Png);
                    memory.Position = 0;

                    var bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    bitmapImage.StreamSource = memory;
                    // OnLoad decodes the whole image during EndInit, so the stream can be disposed
                    // when the using block ends while the returned image stays valid.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.EndInit();
					return bitmapImage;
                }
		}

		public static System.Drawing.Bitmap GetBitmapFromBitmapSource(BitmapSource source)
	    {
	        // Sources in other formats are wrapped in a conversion to premultiplied BGRA so their
	        // bytes match the 32bppPArgb bitmap created next.
	        if(source.Format!=PixelFormats.Pbgra32) source = new FormatConvertedBitmap(source, PixelFormats.Pbgra32, null, 0);
	        var bmp = new System.Drawing.Bitmap(source.PixelWidth, source.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
	        System.Drawing.Imaging.BitmapData data = bmp.LockBits(
	            new System.Drawing.Rectangle(System.Drawing.Point.Empty, bmp.Size),
	            System.Drawing.Imaging.ImageLockMode.WriteOnly,
	            System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
	        // Int32Rect.Empty copies the whole source. The pixels were converted to Pbgra32 above,
	        // which matches premultiplied 32-bit ARGB; the buffer size is height times stride.
	        source.CopyPixels(Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);
	        // Unlocking writes the copied pixels back into the GDI+ bitmap, so it must come before
	        // the bitmap is returned.
	        bmp.UnlockBits(data);
	        return bmp;
	    }
		
		  public static BitmapImage getBitmapImage(string s, Type type)
		{
			Uri uri = getUri(s, type);
			System.Windows.Media.Imaging.BitmapImage bim = new BitmapImage(uri);
			return bim;
		}
		/// <summary>
		/// The Image is sized to the bitmap's width and height in device-independent units, so it
		/// shows at natural size unless a layout constrains it.
		/// </summary>
		public static Image getImageFromBitmapImage(BitmapImage bim2)
		{
			Image im_cb = new Image();
			im_cb.Width=bim2.Width;
			im_cb.Height=bim2.Height;
			im_cb.Stretch = Stretch.Uniform;
			im_cb.Source=bim2;
			return im_cb;
		}
		
		public static Image getImageFromRes(string s, Type type)
		{
			BitmapImage bim = getBitmapImage(s, type);
			return getImageFromBitmapImage(bim);
		}
		
		/// <summary>
		/// Scales both dimensions by koef. On a 1920-pixel-wide screen with a 1040-high work area,
		/// koef 0.9 gives 1728 by 936.
		/// </summary>
		public static void SetAlmostFullscreenWindowSize(Window w, double koef)
		{
			w.Width = SystemParameters.PrimaryScreenWidth*koef;
			w.Height= SystemParameters.WorkArea.Height*koef;
		}
		public static void SetAlmostFullscreenWindowSize(Window w)
		{
			SetAlmostFullscreenWindowSize(w, 0.9);
		}
		
		public static void SetHeightInPercentOfScreenSize(Window w, double rate)
		{
			w.Height = SystemParameters.WorkArea.Height*rate;
		}
		
		/// <summary>
		/// Calls the action on the object itself and then on each logical ancestor, nearest first.
		/// </summary>
		public static void processParents(object o, Action<object> act)
		{
			List<object> list = getParentalsChain(o, true);
			foreach(object ob in list)act.Invoke(ob);
		}
		
		/// <summary>
		/// Uses the topmost object of the logical parent chain when it is a Window. An element not
		/// hosted in a Window, or hosted in a popup, falls back to the application's main window.
		/// </summary>
		public static Window getParentalWindow(object ui)
		{
			List<object> list = getParentalsChain(ui, true);
			if(list.Count==0) return Application.Current.MainWindow;
			object last = list.Last();
			if(last is Window)return last as Window; else return System.Windows.Application.Current.MainWindow;
		}
		
		/// <summary>
		/// Follows Parent links, switching between FrameworkElement and FrameworkContentElement at
		/// each step, so a Run inside a TextBlock climbs through the TextBlock. The start object
		/// must be one of these two types. The list ends at the root, nearest first.
		/// </summary>
		public static List<object> getParentalsChain(this object ui, bool includeThis)
		{
			FrameworkElement fe = ui as FrameworkElement;
			FrameworkContentElement fce = ui as FrameworkContentElement;
			List<object> res = new List<object>();
			if(includeThis)res.Add(ui);
			object parent;
			if(ui is FrameworkContentElement)
			{
				parent= (ui as FrameworkContentElement).Parent;
			}
			else
			{
				parent= (ui as FrameworkElement).Parent;
			}
				
			while(parent!=null)
			{
				res.Add(parent);
				if(parent is FrameworkContentElement)
				{
					parent= (parent as FrameworkContentElement).Parent;
				}
				else
				{
					parent= (parent as FrameworkElement).Parent;
				}
			}
			
			return res;
		}
		
		public static void SetWidthInPercentOfScreenSize(Window w, double rate)
		{
			w.Width = SystemParameters.WorkArea.Width*rate;
		}
		
		
		/// <summary>
		/// FormatXml returns null for blank text and the original text after a format error, so the
		/// box becomes null or stays the same in those cases.
		/// </summary>
		public static void FormatXmlInTextbox(TextBox tb, char? indent = null)
		{
			tb.Text=FormatXml(tb.Text, indent);
		}

		public static void processAllChild(System.Windows.UIElement paa, Action<System.Windows.UIElement> act, bool includeParent=false)
		{
		    processAllChild<System.Windows.UIElement>(paa, act, includeParent);
		}
		
		/// <summary>
		/// Acts on every element from getAllChild whose runtime type is T or derives from it. The
		/// cast through object lets the generic T be used with a UIElement.
		/// </summary>
		public static void processAllChild<T>(System.Windows.UIElement paa, Action<T> act, bool includeParent=false)
		{
		   List<System.Windows.UIElement> list = getAllChild(paa, includeParent);
		   for(int i=0;i<list.Count;i++)
		   {
		   	
		   	if(list[i].GetType().IsSubclassOf(typeof(T)) || list[i].GetType()==typeof(T))
			{
				      act((T)(object)list[i]);
			}
		   }
		}
		
		/// <summary>
		/// Collects descendants depth first: each child comes before its own descendants, and the
		/// start element is added last when includeParent is true. Panels, Borders, ItemsControls
		/// and ContentControls are opened; other elements are leaves.
		/// </summary>
		public static List<System.Windows.UIElement> getAllChild(this System.Windows.UIElement paa, bool includeParent=false)
		{
		   List<System.Windows.UIElement> list = new List<UIElement>();
		   if(paa==null){return list;}
		   if(paa is System.Windows.Controls.Panel)
		   {
		   	System.Windows.Controls.Panel pa = (paa as System.Windows.Controls.Panel);
			foreach(System.Windows.UIElement ui in pa.Children)
			{
			  list.Add(ui);
			  if(ui is System.Windows.Controls.Panel || ui is System.Windows.Controls.Border || ui is System.Windows.Controls.ItemsControl || ui is System.Windows.Controls.ContentControl)
			  {
			  	System.Windows.UIElement ua = ui;
			  	list.AddRange(getAllChild(ua));
			  }
			}
		   }
		   else
		   if(paa is System.Windows.Controls.Border && (paa as System.Windows.Controls.Border).Child!=null)
		   {
		   	System.Windows.Controls.Border b = (paa as System.Windows.Controls.Border);
			list.Add(b.Child);
			if(b.Child is System.Windows.Controls.Panel || b.Child is System.Windows.Controls.Border || b.Child is System.Windows.Controls.ItemsControl || b.Child is System.Windows.Controls.ContentControl)
			  {
			  	System.Windows.UIElement ua = b.Child;
			  	list.AddRange(getAllChild(ua));
			  }
			
		   }
		   else
		   if(paa is System.Windows.Controls.ItemsControl)
		   	{
				System.Windows.Controls.ItemsControl ic = (paa as System.Windows.Controls.ItemsControl);
                 for (int i = 0; i < ic.Items.Count; i++)
                 {
                  		// Only the descendants of UIElement items are added, not the items
                  		// themselves. Items that are data objects are skipped.
                  		System.Windows.UIElement ui = ic.Items[i] as System.Windows.UIElement;
						if(ui!=null)list.AddRange(getAllChild(ui));
                 }   
		   	}
			else
			if(paa is System.Windows.Controls.ContentControl)
			{
				object o = (paa as System.Windows.Controls.ContentControl).Content;
				System.Windows.UIElement ui = o as System.Windows.UIElement;
				// Content that is not a UIElement becomes null here, and getAllChild returns an
				// empty list for null.
				list.AddRange(getAllChild(ui, true));
			}

		   if(includeParent)list.Add(paa);
		   return list;
		}
		
		/// <summary>
		/// Serialises the element to XAML indented with tabs, written into a StringBuilder.
		/// </summary>
		public static string getXamlFromElement(object ui)
		{
				XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
				xmlWriterSettings.Indent = true;

				string s = xmlWriterSettings.IndentChars;
				xmlWriterSettings.IndentChars = "\t";
				char []c = s.ToCharArray();
				StringBuilder stringBuilder = new StringBuilder();
				XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, xmlWriterSettings);
				XamlWriter.Save(ui, xmlWriter);
				return stringBuilder.ToString();
		}
		
		/// <summary>
		/// Reindents XML text. Blank input returns null, and input that fails to parse shows a
		/// message and returns the text unchanged. The optional indent character replaces the
		/// writer's default space.
		/// </summary>
		public static string FormatXml(string s, char? indent = null)
		{
			if (string.IsNullOrWhiteSpace(s)) return null;
			try{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			xmlDoc.XmlResolver = null;
		            xmlDoc.LoadXml(s);
	            // Format using the XmlTextWriter
	            StringBuilder stringBuilder = new StringBuilder();
	            TextWriter stringWriter = new StringWriter(stringBuilder);
	            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);
					xmlWriter.Formatting = System.Xml.Formatting.Indented;
					if(indent!=null) xmlWriter.IndentChar = indent.Value;
	            xmlDoc.Save(xmlWriter);
				xmlWriter.Close();
			string h="<?xml version=\"1.0\" encoding=\"utf-16\"?>";
			// Drops the first 41 characters: the 39-character UTF-16 declaration string plus the
			// two-character line break after it.
			return stringBuilder.ToString().Substring(h.Length+2);
			}catch(Exception e)
			{
				DialogWpf.Tell("Ошибка форматирования XML: "+e.Message);
				return s;
			}
		}

		
		public static void showTextInWindowWithFormatXml(string s)
		{
			string xml = FormatXml(s, null);
			showTextInWindow(xml);
		}
		
		public static void showXaml(string xamlNonForm)
		{
			FormShowXaml fsx = new FormShowXaml(xamlNonForm);
			fsx.ShowDialog();
		}
		
		public static void showXaml(object o)
		{
			FormShowXaml fsx = new FormShowXaml(o);
			fsx.ShowDialog();
		}
		
		public static void showXaml(FrameworkElement fe)
		{
			FormShowXaml fsx = new FormShowXaml(fe);
			fsx.ShowDialog();
		}

		/// <summary>
		/// Opens a modal window with a scrollable 14-point text box, centred on the screen, and
		/// returns when it is closed.
		/// </summary>
		public static void showTextInWindow(string s)
		{
			Window w = new Window();
			w.WindowStartupLocation =  WindowStartupLocation.CenterScreen;
			TextBox tb = new TextBox();
			tb.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			tb.Text = s;
			tb.FontSize=14;
			w.Content = tb;
			w.ShowDialog();
		}
		
		/// <summary>
		/// Stretch, the only value not listed, falls to the default and maps to Left.
		/// </summary>
		public static TextAlignment getTextFromHorizonAlign(HorizontalAlignment ta)
		{
			TextAlignment alignment;
			
			switch(ta)
			{
				case HorizontalAlignment.Left:alignment=TextAlignment.Left; break;
				case HorizontalAlignment.Right:alignment=TextAlignment.Right; break;
				case HorizontalAlignment.Center:alignment=TextAlignment.Center; break;
				default:alignment=TextAlignment.Left; break;
			}
			return alignment;
		}
		
		/// <summary>
		/// Justify, the only value not listed, falls to the default and maps to Left.
		/// </summary>
		internal static HorizontalAlignment getHorizonFromTextAlign(TextAlignment ta)
		{
			HorizontalAlignment alignment;
			
			switch(ta)
			{
				case TextAlignment.Left:alignment=HorizontalAlignment.Left; break;
				case TextAlignment.Right:alignment=HorizontalAlignment.Right; break;
				case TextAlignment.Center:alignment=HorizontalAlignment.Center; break;
				default:alignment=HorizontalAlignment.Left; break;
			}
			return alignment;
		}

		/// <summary>
		/// Returns null if encoding or decoding fails, but throws for a null bitmap. The PNG round
		/// trip keeps alpha, and the WriteableBitmap is a copy that no longer depends on the
		/// stream.
		/// </summary>
		public static BitmapSource CreateBitmapSourceFromBitmap(this System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null)
                throw new ArgumentNullException("bitmap");

            using (MemoryStream stream = new MemoryStream())
            {
                try
                {
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);

                    stream.Seek(0, System.IO.SeekOrigin.Begin);

                    var bitmapDecoder =  BitmapDecoder.Create(
                        stream,
                        BitmapCreateOptions.PreservePixelFormat,
                        BitmapCacheOption.OnLoad);

                    BitmapSource bs= bitmapDecoder.Frames.Single();
                    string tn = bs.GetType().Name;
					WriteableBitmap bf2 = new WriteableBitmap(bs);
                    return bf2;

                }
                catch(Exception) { return null; }
            }
        }
		
		/// <summary>
		/// Orders cells by their attached Grid.Column, so column 0 comes first.
		/// </summary>
		private static int columnComparer(System.Windows.UIElement u1, System.Windows.UIElement u2)
		{
			int c1=Grid.GetColumn(u1);
			int c2=Grid.GetColumn(u2);
			return c1.CompareTo(c2);
		}
		
		/// <summary>
		/// Sorts the given list in place and returns that same list. List.Sort is not stable, so
		/// cells sharing a column can end up in any order.
		/// </summary>
		public static List<UIElement> getCellsSorted(this List<UIElement> listOfCellsInRow)
		{
			listOfCellsInRow.Sort(columnComparer);
			return listOfCellsInRow;
		}
		
		public static Dictionary<int, List<UIElement>> getMapOfRowsSorted(Grid g)
		{
			// Each row list is sorted in place, so the lists in the result are the same objects
			// that getMapOfRows built.
			Dictionary<int, List<UIElement>> rows = getMapOfRows(g);
			Dictionary<int, List<UIElement>> res = new Dictionary<int, List<UIElement>>();
			// The rows that hold children are numbered 0..Count-1 in grid order, so an empty row or
			// a first row above 0 leaves no gap in the keys that the callers read.
			foreach(int row in rows.Keys.OrderBy(k => k))
			{
				//отсортировать
				List<UIElement> listOfCellsInRow = getCellsSorted(rows[row]);
				// The key is the number of rows already added, so rows 1 and 3 become keys 0 and
				// 1.
				res.Add(res.Count,listOfCellsInRow);
			}
			return res;
		}
		
		/// <summary>
		/// Groups children by their attached Grid.Row. Rows without children get no key, and each
		/// list keeps the order of Children.
		/// </summary>
		public static Dictionary<int, List<UIElement>> getMapOfRows(Grid g)
		{
			Dictionary<int, List<UIElement>> map = new Dictionary<int, List<UIElement>>();
			foreach(UIElement c in g.Children)
			{
				int num = Grid.GetRow(c);
				if(map.ContainsKey(num))
				{
					map[num].Add(c);
				}
				else
				{
				  List<UIElement> list = new List<UIElement>();
				  list.Add(c);
				  map.Add(num, list );
				}
			}
			return map;
		}
		
		/// <summary>
		/// Searches the ancestors only, nearest first, so the element itself is never returned even
		/// if it matches.
		/// </summary>
		public static FrameworkElement getFirstParentByType(UIElement ui, Type t)
		{
					List<object> parentRow = CommonHelper.getParentalsChain(ui, false);
					return getFirstParentByType(ui, t, parentRow);
		}
		//если нет - вернуть null
		public static FrameworkElement getFirstParentByType(UIElement ui, Type t, List<object> list1)
		{
			foreach(object u1 in list1)
			{
				// Matches the exact type or any subclass; the first, nearest match wins.
				if(u1.GetType()==t || u1.GetType().IsSubclassOf(t))
				return u1 as FrameworkElement;
			}
			return null;
		}
		
		/// <summary>
		/// Waits for an empty delegate queued at Background priority, so work already queued at
		/// higher priorities, such as layout and rendering, runs before this call returns.
		/// </summary>
		public static void runDispatcher(Dispatcher Dispatcher1)
		{
			Dispatcher1.Invoke(DispatcherPriority.Background, new ThreadStart (
            delegate ()
            {
                          
			}));
		}
		
		private static ThreadStart ic;
		
		/// <summary>
		/// Wraps the text in a Run inside a Hyperlink inside a new TextBlock. A null handler leaves
		/// the link with no click action.
		/// </summary>
		public static TextBlock getHyper(string p, RoutedEventHandler handler)
		{
			TextBlock tb = new TextBlock();
			Hyperlink hl = new Hyperlink();
			if(handler!=null) hl.Click+=handler;
			Run ru = new Run(p);
			hl.Inlines.Add(ru);
			tb.Inlines.Add(hl);
			return tb;
		}
		
		/// <summary>
		/// Lists the type names of all FrameworkElement descendants in the logical tree and shows
		/// them in one message box; nothing is shown when there are none. Any exception is shown
		/// instead of being thrown.
		/// </summary>
		public static void getChildren2(UIElement gridProductDetails)
		{
			try
			{
			    StringBuilder sb = new StringBuilder();
			    GetErrors(sb, gridProductDetails);
			    string txt = sb.ToString();
			    if(txt!="")System.Windows.MessageBox.Show(txt);
			}catch(Exception ex)
			{
				 System.Windows.MessageBox.Show(ex.ToString());
			}
		}
		
		/// <summary>
		/// Walks the logical tree depth first, one line per element. A child that is not a
		/// FrameworkElement is skipped together with everything below it.
		/// </summary>
		private static void GetErrors(StringBuilder sb, DependencyObject obj)
		{
		    IEnumerable children = LogicalTreeHelper.GetChildren(obj);
		
		    foreach (var child in children)
		    {
		        FrameworkElement feChild = child as FrameworkElement;
		
		        if (feChild == null) continue;
		
		        sb.AppendLine(feChild.GetType().Name);
		        GetErrors(sb, feChild);
		    }
		}
		
		// unlike LogicalTreeHelper.GetParent(), this method works perfectly..
		public static DependencyObject GetParent(DependencyObject obj)
		{
		    if (obj == null)
		        return null;
		
		    ContentElement ce = obj as ContentElement;
		    if (ce != null)
		    {
		        DependencyObject parent = ContentOperations.GetParent(ce);
		        if (parent != null)
		            return parent;
		
		        FrameworkContentElement fce = ce as FrameworkContentElement;
		        return fce != null ? fce.Parent : null;
		    }
		
		    return System.Windows.LogicalTreeHelper.GetParent(obj);
		}
		
		// find all the ancestors of a node
		private static void FindAncestors(List<DependencyObject> list, DependencyObject obj)
		{
		    while (obj != null)
		    {
		        obj = GetParent(obj);
		        list.Add(obj);
		    }
		}
		
		// get all the ancestors of a node, use this in place of "System.Windows.LogicalTreeHelper.GetParent(Obj1)".
		public static List<DependencyObject> getAncestors(DependencyObject obj)
		{
			List<DependencyObject> list = new List<DependencyObject>();
			FindAncestors(list, obj);
			return list;
		}
		
		
	}
	
	
	
}
