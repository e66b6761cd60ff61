/*
 * Loads an XML reference file whose root holds one group node per direction, each named after a
 * direction class. Every child of a group is a procedure node that must carry a proc attribute.
 * reload turns each procedure node into a ProcInfo made by the matching direction's processor, and
 * the lookup methods search that list. The dirRS group can be replaced as a whole or updated item
 * by item in the loaded document, and save writes the document back to the path it was loaded
 * from.
 */
using WpfFormsLib.classes.nabivalka.dirs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using CommonLib;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;

namespace WpfFormsLib.classes.procInfos
{
    public class RefHelper
    {
        string fn;
        XmlDocument doc;

        List<ProcInfo> listProcInfo = new List<ProcInfo>();

        public RefHelper(string s)
        {
            fn = s;
            doc = new XmlDocument();
            doc.Load(s);
            reload();
        }

        /// <summary>
        /// Each group node name must equal the type name of a direction in engineLib.listDirs, or
        /// loading throws; the first matching direction supplies the processor. Returning false
        /// lets processNodes visit every node.
        /// </summary>
        void reload()
        {
            listProcInfo.Clear();
            processNodes((string s1, XmlNode n, XmlNode nDir) =>
            {
                DirGeneric[] dd = engineLib.listDirs.Where(d => d.GetType().Name == nDir.Name).ToArray();
                if(dd.Length==0) throw new Exception("Имя группового узла не соответствует ни одному из классов направлений: " + nDir.Name);
                DirGeneric da = dd[0];
                ProcInfo pi = da.getProcessor();
                pi.init(n);
                listProcInfo.Add(pi);
                return false;
            });
        }

        public override string ToString()
        {
            return base.ToString() + ", ProcCount: " + ProcCount;
        }

        public List<ProcInfo> getProcInfoListByDir(DirGeneric d)
        {
            // Compares exact runtime types, so a direction subclass does not match its base class.
            List<ProcInfo> res = listProcInfo.Where(p=>p.Dir.GetType()==d.GetType()).ToList();
            return res;
        }

        public List<ProcInfo> getProcInfoList()
        {
            return listProcInfo;
        }

        /// <summary>
        /// Walks the children of each child of the root, and stops early once the callback returns
        /// true. A node without a proc attribute throws before the callback sees it.
        /// </summary>
        void processNodes(Func<string, XmlNode, XmlNode, bool> act)
        {
            foreach (XmlNode nd in doc.DocumentElement)
            {
                foreach (XmlNode n in nd.ChildNodes)
                {
                    XmlAttribute at = n.Attributes["proc"];
                    if (at == null) throw new Exception("Не найден обязательный атрибут proc в узле " + n.OuterXml);
                    bool stop = act(at.Value, n, nd);
                    if (stop) return;
                }
            }
        }

        public int ProcCount { get { return listProcInfo.Count; } }

        /// <summary>
        /// The stored filename is lowercased but s is not, so s must be lowercase to match; returns
        /// null when nothing matches.
        /// </summary>
        public ProcInfo getProcByFilename(string s)
        {
            foreach (ProcInfo pi in listProcInfo)
            {
                if (pi.getFormFilename().ToLower() == s) return pi;
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry whose identifier equals s, or null.
        /// </summary>
        public ProcInfo getProcById(string s)
        {
            foreach (ProcInfo pi in listProcInfo)
            {
                if (pi.getIdentifier() == s) return pi;
            }
            return null;
        }

        public bool isFormExist(string s)
        {
            foreach (ProcInfo pp in listProcInfo)
            {
                if (s == pp.getIdentifier()) return true;
            }
            return false;
        }

        public void save()
        {
            doc.Save(fn);
        }

        /// <summary>
        /// Counts the item children of the group node named after engineLib.dirRS's type.
        /// </summary>
        public int getRosstatItemsCount()
        {
            XmlNode n = getNodeRS();
            XmlNodeList nln = n.SelectNodes("item");
            return nln.Count;
        }

        /// <summary>
        /// Builds a fresh dirRS group with a count attribute from the given item texts, parses it,
        /// swaps it in for the existing group at the end of the root, and saves. Parsing happens
        /// before the document is touched, so malformed item text leaves it unchanged. listProcInfo
        /// is not rebuilt here.
        /// </summary>
        public void createRsNode(List<string> nodesTexts)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                string nodeClassName = engineLib.dirRS.GetType().Name;
                sb.Append("<" + nodeClassName + string.Format(" count='{0}' >", nodesTexts.Count.ToString()));
                foreach (string s in nodesTexts)
                {
                    sb.AppendLine(s);
                }
                sb.AppendLine("</" + nodeClassName + ">");
                XmlDocument dz = new XmlDocument();
                string st = sb.ToString();
                dz.LoadXml(st);
                XmlNode nzz1 = doc.DocumentElement.SelectSingleNode(nodeClassName);
                doc.DocumentElement.RemoveChild(nzz1);
                XmlNode n_RS = doc.ImportNode(dz.DocumentElement, true);
                doc.DocumentElement.AppendChild(n_RS);
                this.save();
            }
            catch (Exception)
            {
                throw;
            }
        }

        XmlNode getNodeRS()
        {
            string nodeClassName = engineLib.dirRS.GetType().Name;
            XmlNode nodeRs = doc.DocumentElement.SelectSingleNode(nodeClassName);
            return nodeRs;
        }

        /// <summary>
        /// Adds or replaces one dirRS item keyed by okud, form and idp, returning 1 when it is
        /// added and 0 when it replaces an item. Blank keys, or more than one matching item, throw.
        /// Changes stay in memory until save is called.
        /// </summary>
        public int addOrUpdateNodeRosstat(string xml)
        {
            XmlNode n = XmlUtils.getNodeFromText(doc, xml);

            string okud = XmlUtils.ReadAttr(n, "okud", null);
            string idf = XmlUtils.ReadAttr(n, "form", null);
            string idp = XmlUtils.ReadAttr(n, "idp", null);
            if (string.IsNullOrWhiteSpace(okud) || string.IsNullOrWhiteSpace(idf) || string.IsNullOrWhiteSpace(idp)) throw new Exception(string.Format("Ошибка в окуд, idf или idp, вытащенных из шаблона: [okud: {0}, idf: {1}, idp: {2}]", okud, idf, idp));

            XmlNode nodeRs = getNodeRS();
            string s = string.Format("item[@okud='{0}' and @form='{1}' and @idp='{2}']", okud, idf, idp);
            XmlNodeList anl_target = nodeRs.SelectNodes(s);
            int cou = 0;

            if (anl_target.Count == 0)
            {
                nodeRs.AppendChild(n);
                // Keeps the group's count in step with additions; a missing count attribute starts
                // at 1.
                XmlAttribute a = nodeRs.Attributes["count"];
                int oldVal;
                if (a == null)
                {
                    a = nodeRs.OwnerDocument.CreateAttribute("count");
                    a.Value="1";
                    nodeRs.Attributes.Append(a);
                    oldVal = 0;
                }
                else
                {
                    oldVal = int.Parse(a.Value);
                    a.Value = (oldVal + 1).ToString();
                }
                cou = 1;
            }
            else if(anl_target.Count==1)
            {
                XmlNode target = anl_target[0];
                nodeRs.ReplaceChild(n, target);
            }
            else throw new Exception(string.Format("найдено больше одного ({0}) узла в справочнике с окуд {1} и идф {2} и idp {3}!", anl_target.Count, okud, idf, idp));

            return cou;
        }
    }
}
