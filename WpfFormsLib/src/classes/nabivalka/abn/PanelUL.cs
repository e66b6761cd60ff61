/*
 * A WPF user control for entering a party's details, either as an organization or as an
 * individual, with the UL property choosing which set of panels is visible and how long inn may
 * be. Setting Inn switches the mode by the value's length, so loaded or typed data picks its own
 * layout. Every child TextBox found at construction forwards its text changes through
 * OnTextChanging. write and read store the ICheckPlugin children and the fio sub-panel under one
 * XML element named after the control's Name. setRestricts attaches input rules to the identifier
 * fields, and checkAllRestricted runs their checks.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using CommonLib.util.check;
using CommonWpfLib.utils;
using CommonWpfLib.utils.check;
using CommonWpfLib.XSD;
using WpfFormsLib.classes.abn;
using WpfFormsLib.forms;
using CommonWpfLib.utils.check.fns;
using CommonWpfLib.components;
using System.Xml;

namespace WpfFormsLib.classes.nabivalka.abn
{
    /// <summary>
    /// Interaction logic for PanelUL.xaml
    /// </summary>
    public partial class PanelUL : UserControl
    {
        private bool _ul;
        private bool visShortName = true, showPhone = true;

        public PanelUL()
        {
            InitializeComponent();
            // Going through the setter here collapses every panel and then shows the organization
            // panels, so the control starts in organization mode with inn limited to 10
            // characters.
            UL = true;
            // The handler is attached once, so only TextBoxes present after InitializeComponent
            // report changes.
            CommonHelper.processAllChild<TextBox>(this, t => {
                t.TextChanged += t_TextChanged;
            }, false);
        }

        public event Action<TextBox,string> OnTextChanging;
        void t_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The box's Name is passed so a subscriber can tell which field changed; nothing
            // happens without subscribers.
            if (OnTextChanging != null) OnTextChanging(sender as TextBox, (sender as TextBox).Name);
        }

        #region xml

        public void write(System.Xml.XmlTextWriter w)
        {
            // The wrapper element uses the control's Name, which is the same key read looks up
            // under the document root.
            w.WriteStartElement(Name);
            processChecked((pp, fe) => {
                PanelObosob.writeCheckAsFramework(w, pp as UIElement);
            });
            panelSimpleFio1.writeXml(w);
            w.WriteEndElement();
        }

        /// <summary>
        /// Visits the descendants found by processAllChild and calls act only for those
        /// implementing ICheckPlugin, passing the same element both as a plugin and as a
        /// FrameworkElement.
        /// </summary>
        private void processChecked(Action<CommonLib.util.check.ICheckPlugin, FrameworkElement> act) {
            CommonHelper.processAllChild(this, t=> {
                if (t is CommonLib.util.check.ICheckPlugin)
                {
                    act(t as CommonLib.util.check.ICheckPlugin, t as FrameworkElement);
                }
            }, false);
        }

        public void read(System.Xml.XmlDocument doc) {
            // If the document has no element for this control, every field keeps its current
            // value.
            var node = doc.DocumentElement.SelectSingleNode(Name);
            if (node == null) return;
            // Each XML child is matched against every plugin by element Name, so the cost grows
            // with children times plugins.
            foreach (XmlNode item in node.ChildNodes) {
                processChecked((p, fe) => {
                    // inn goes through the Inn property so the mode follows the loaded value; a
                    // 12-character value switches to individual mode and shows the fio panel.
                    if (fe.Name == item.Name) { if (fe == inn) Inn = item.InnerText; else p.setValue(item.InnerText); }
                });
                if (item.Name == "fio")
                {
                    panelSimpleFio1.init(item);
                }
            }
        }

        #endregion

        public string Inn
        {
            get
            {
                return inn.getValue();
            }
            set
            {
                inn.setValue(value);
                // Mode is decided by the stored length: exactly 10 characters selects
                // organization, and any other length, including empty, selects individual.
                UL = Inn.Length == 10;
            }
        }

        public string Kpp
        {
            get
            {
                return kpp.getValue();
            }
            set
            {
                kpp.setValue(value);
            }
        }

        private bool isUl()
        {
            return UL;
        }

        public bool UL
        {
            get
            {
                return _ul;
            }
            set
            {
                _ul = value;
                // All five panels are collapsed first and only the chosen mode's panels are shown
                // again; without this, panels from the previous mode would stay visible.
                disable();
                Visibility v;
                if (_ul)
                {
                    panelName.Visibility = panelKpp.Visibility = panel_OGRN.Visibility = v = Visibility.Visible;
                    // Organization identifiers are limited to 10 characters, individual ones to
                    // 12, matching the length test in Inn.
                    inn.MaxLength = 10;
                }
                else
                {
                    panelFio.Visibility = panel_OGRNIP.Visibility = v = Visibility.Visible;
                    inn.MaxLength = 12;
                }
            }
        }

        private void disable()
        {
            var pi = typeof(UIElement).GetProperty("Visibility");
            var list = new List<UIElement>(new UIElement[] { panelName, panel_OGRN, panel_OGRNIP, panelFio, panelKpp});
            var v = Visibility.Collapsed;
            list.ForEach(u => pi.SetValue(u, v, null));
            CommonHelper.processAllChild<TextBox>(this, t =>
            {
            }, false);
        }

        public string getNaimOrgOrFio()
        {
            // For an individual the name is built as "Fam Ima" plus Otch only when it is not
            // blank, e.g. Fam "A", Ima "B", Otch "" gives "A B".
            bool ul = isUl();
            if (ul)
            {
                return NaimOrg;
            }
            else
            {
                string fio = Fam + ' ' + Ima;
                if (!string.IsNullOrWhiteSpace(Otch))
                {
                    fio += ' ' + Otch;
                }
                return fio;
            }
        }

        public string Fam
        {
            get
            {
                return panelSimpleFio1.Fam;
            }
            set
            {
                panelSimpleFio1.Fam=value;
            }
        }

        public string Ogrn
        {
            get
            {
                // Reads the field of the current mode, so the result can change after UL is
                // switched.
                return UL ? ogrn.getValue() : ogrnip.getValue();
            }
            set
            {
                // The same registration number is pushed to both fields so it survives a later
                // mode switch; the getter reads the field of the current mode.
                ogrn.setValue(value);
                ogrnip.setValue(value);
            }
        }

        public string Ima
        {
            get
            {
                return panelSimpleFio1.Ima;
            }
            set
            {
                panelSimpleFio1.Ima = value;
            }
        }

        public string Otch
        {
            get
            {
                return panelSimpleFio1.Otch;
            }
            set
            {
                panelSimpleFio1.Otch = value;
            }
        }

        public void setFio(string f, string i, string o)
        {
            Fam = f;
            Ima = i;
            Otch = o;
        }

        public string NaimOrg
        {
            get
            {
                return name.getValue();
            }
            set
            {
                name.setValue(value);
            }
        }

        public string Phone
        {
            get
            {
                return phone.getValue();
            }
            set
            {
                phone.setValue(value);
            }
        }

        public string NaimOrgShort
        {
            get
            {
                return nameShort.getValue();
            }
            set
            {
                nameShort.setValue(value);
            }
        }

        internal string getKpp()
        {
            return kpp.getValue();
        }

        public bool ShowShortName { 
            get
            {
                return visShortName;
            }
            set
            {
                visShortName = value;
                Visibility v = Visibility.Collapsed;
                if (value) v = Visibility.Visible;
                // The field and the label are shown or hidden together, so they never disagree.
                nameShort.Visibility = nameShort1.Visibility = v;
            }
        }

        public bool IsShowPhone
        {
            get
            {
                return showPhone;
            }
            set
            {
                showPhone = value;
                // Collapsed rather than hidden, so the phone row takes no layout space when off.
                if (value) panel_phone.Visibility = Visibility.Visible; else panel_phone.Visibility = Visibility.Collapsed;
            }
        }

        #region input restricts

        public void setRestricts(SetRestrDelegate del)
        {
            // One PanelCreateRestrict instance is shared by the four rules; both registration
            // fields get rules whatever the current mode.
            var pcr = new PanelCreateRestrict();
                TextBox1.setRestrKPP(kpp, pcr);
                TextBox1.setRestrInn(inn, pcr);
                TextBox1.setRestrOgrn(ogrn, pcr);
                TextBox1.setRestrOgrnIp(ogrnip, pcr);
        }

        public List<TextBoxCheckGeneric> checkAllRestricted()
        {
            var res = new List<TextBoxCheckGeneric>();
            // checkRunRed is run on every plugin and each non-null result is collected, so an
            // empty list comes back only when every call returned null.
            processChecked((f, fe) =>
            {
                TextBoxCheckGeneric r=TextBoxCheckGeneric.checkRunRed(f);
                if (r != null) res.Add(r);
            });
            return res;
        }
        #endregion
    }
}
