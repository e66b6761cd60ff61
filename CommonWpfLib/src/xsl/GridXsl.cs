/*
 * Lays out a WPF grid from table markup in an XSL template. The grid is built either from a table
 * node, with rows from thead, tbody and tfoot in that order, or from a list of template rows. For
 * a tr row, each child goes to its column, shifted by earlier colspans, and a StackPanel for it is
 * passed to the caller's callback to fill. Any other row, such as xsl:for-each, becomes a nested
 * GridXsl across the full width, built from the tr rows found under it. listContext works like a
 * stack: select paths are pushed while a nested grid is built and removed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Controls;
using CommonWpfLib.components;
using CommonLib;
using System.Windows;
using System.Windows.Markup;
using CommonLib.sps;

namespace CommonWpfLib.xsl
{
  public class GridXsl : CommonWpfLib.components.GridExGenericBase
  {
    public GridXsl()
    {
      Canvas c1 = new Canvas();
    }
    /// <summary>
    /// Returns the grid size, for example "cols: 3, rows: 4".
    /// </summary>
    public override string ToString()
    {
      return getColsAndRows();
    }
    public string getColsAndRows()
    {
      String s = String.Format("cols: {0}, rows: {1}", ColumnDefinitions.Count, RowDefinitions.Count);
      return s;
    }
    const string COLSPAN = "colspan";
    const string ROWSPAN = "rowspan";

    /// <summary>
    /// вызывает act, передавая в него параметры и флаг обычного/ контекстного template
    /// </summary>
    /// <param name="trList"></param>
    /// <param name="act"></param>
    private void processRows(XmlNodeList trList, Action<XmlNode,int ,bool> act)
    {
      // A row is ordinary only when its element is named tr; any other node is treated as a
      // for-each context row.
      bool norm = true; 
      for (int c1 = 0; c1 < trList.Count; c1++) //цикл по tr
      {
        XmlNode tr = trList[c1];
        if (tr.Name == "tr")  //обычная строка
        {
          norm = true;
        }
        else //контекстная строка xsl:for - each
        {
          norm = false;
        }
        act(tr,c1,norm);
      }
    }
    /// <summary>
    /// возвращает узел/узлы, ассоцированные с обыч. щаблоном, попутно собирая список select'ов
    /// </summary>
    /// <param name="nodeFor"></param> узел xsl:for-each
    /// <param name="listContext"></param>
    /// <returns></returns>
    private XmlNodeList findRow(XmlNode nodeFor, List<string> listContext)
    {
      XmlAttribute xa = nodeFor.Attributes["select"];
      listContext.Add(xa.Value);
      XmlNodeList lt = nodeFor.SelectNodes("tr");
      if (lt.Count == 0) //templates for different contexts
      {
        XmlNode n0 = nodeFor.ChildNodes[0];
        return findRow(n0, listContext);
      }
      else return lt;
    }
    /// <summary>
    /// Context rows are passed on whole at column 0. In ordinary rows addError shifts each cell by
    /// the extra columns of earlier colspans, so cells with colspan 2, none and none land in
    /// columns 0, 2 and 3.
    /// </summary>
    private void procOneRow(Action<XmlNode,int,int,bool> act, XmlNode tr, int r, bool norm)
    {
      if (!norm)
      {
        act(tr,r,0,false);
      }
      else
      {
        int columnsCount = ColumnDefinitions.Count;
        XmlNodeList childs = tr.ChildNodes;
        int lastIndexWithSpan = childs.Count;
        int addError = 0;
        for (int c = 0; c < childs.Count; c++)
        {

          XmlNode td = childs[c];
          act(childs[c], r, c + addError,norm);
          int colspans = getColspans(td);
          if (colspans > 1) addError += colspans - 1;
        }
      }
    
    }
    private int getColspans(XmlNode td)
    {
      XmlAttribute xa = td.Attributes[COLSPAN];
      // A cell without a colspan attribute spans one column; the value is read with int.Parse.
      if (xa == null) return 1;
        int colspan = int.Parse(xa.Value);
        return colspan;
    }
    /// <summary>
    /// Builds a nested grid with one row per template row, used for for-each content.
    /// </summary>
    public GridXsl(XmlNodeList listTemplates, List<string> listContext, Action<XmlNode, Panel,List<string>> act)
      : this()
    {
      int colCount = getColumnsCountFromRowsList(listTemplates);
      createCells(listTemplates.Count, colCount);
      procRows2(0, listTemplates, listContext, act);
    }

    /// <summary>
    /// A tbody child is required, while thead and tfoot are optional; columns are counted from the
    /// body rows only.
    /// </summary>
    public GridXsl(XmlNode tableNode,List<string> listContext, Action<XmlNode, Panel,List<string>> act)
      : this()
    {
      string s = tableNode.OuterXml;
      XmlNode nodeHead = tableNode.SelectSingleNode("thead");
      XmlNode nodeFoot = tableNode.SelectSingleNode("tfoot");
      XmlNode nodeBody = tableNode.SelectSingleNode("tbody");
      int colCount=getColumnsCountFromRowsList(nodeBody.ChildNodes);
      int rows = nodeBody.ChildNodes.Count;
      if (nodeHead != null) rows += nodeHead.ChildNodes.Count;
      if (nodeFoot != null) rows += nodeFoot.ChildNodes.Count;

      createCells(rows, colCount);
      // Each section starts below the previous one: with one head row and three body rows, the
      // body fills rows 1 to 3 and the foot starts at row 4.
      int rStartC = 0;     
      if (nodeHead != null)
      {
        procRows2(rStartC, nodeHead.ChildNodes, listContext, act);
        rStartC += nodeHead.ChildNodes.Count;
      }
      procRows2(rStartC, nodeBody.ChildNodes ,listContext, act);
      rStartC += nodeBody.ChildNodes.Count;
      if (nodeFoot != null)
      {
        procRows2(rStartC, nodeFoot.ChildNodes, listContext, act);
      }
    }
    private void procRows2(int rStart, XmlNodeList listRows, List<string> cont, Action<XmlNode, Panel,List<string>> actGlob)
    {
      processRows(listRows, (tr, r, norm) =>
      {
        procOneRow((tdNode, r1, c, norm1) =>
        {
          // The section offset is added to the row index within the section, and the result is
          // logged.
          int r0 = rStart+r1;log2("" + r0);
          procOneCell(cont, actGlob,ColumnDefinitions.Count, tdNode, r0, c, norm1);
        }
        , tr, r, norm);
      }
      );

    }
    void log2(string s)
    {
      RennefenLogger.info(s);
    }
    private int getColumnsCountFromRowsList(XmlNodeList trList)
    {
      // Starts at 1, so a list with no ordinary rows still yields one column; context rows are
      // skipped. Example: a row of 3 cells and a row of a colspan-2 cell plus one cell both count
      // as 3.
      int colCnt = 1;
      processRows(trList, (tr, r, norm) =>
      {
        int colCountTemp;
        if (!norm) return;

        colCountTemp = getCellsCountWithSpans(tr.ChildNodes);
        if (colCountTemp > colCnt) colCnt = colCountTemp;
      }
      );
      return colCnt;
    }
    private int getCellsCountWithSpans(XmlNodeList childs)
    {
      int cnt = 0;
      foreach (XmlNode x in childs)
      {
        XmlAttribute xa = x.Attributes[COLSPAN];
        if (xa == null)
        {
          cnt++;
        }
        else
        {
          cnt += int.Parse(xa.Value);
        }
      }
      return cnt;
    }
    /// <summary>
    /// A new StackPanel is placed at the cell position before its content is decided.
    /// </summary>
    private void procOneCell(List<string> listContext, Action<XmlNode, Panel,List<string>> act,
      int colCnt,XmlNode td, int r, int c, bool norm)
    {
      StackPanel sp = new StackPanel();
      substituteChild(r, c, sp);
      if (!norm)
      {
        // The count before findRow lets exactly the paths it pushed be removed once the nested
        // grid is built, leaving the outer context as it was.
        int contextListCountBefore = listContext.Count;
        XmlNodeList candidateTmplList=findRow(td,listContext);
        GridXsl xc = new GridXsl(candidateTmplList, listContext,act);
    
          int contextListCount = listContext.Count - contextListCountBefore;
          listContext.RemoveRange(listContext.Count - contextListCount, contextListCount);
        xc.Margin = new Thickness(3);
        // Context rows are spanned from column 0 across all colCnt columns of this grid.
        spanRightAddSeveral(r, 0, colCnt);
        sp.Children.Add(xc);
      }
      else // обычный шаблон
      { 
      //добавляет общий control для исходного xml тэга 
        if (td.Attributes[COLSPAN] != null)
        {
          string s = td.Attributes[COLSPAN].Value;
          try { 
          spanRightAddSeveral(r, c, int.Parse(s)); }
          catch (Exception)
          {
            spanRightAddSeveral(r, c, int.Parse(s));
            throw;
          }
        }
        if (td.Attributes[ROWSPAN] != null)
        {
        }
        // Cells with any attribute are centered horizontally.
        if (td.Attributes.Count > 0)
        {
          string sgl = @"
.a1
{
color:green;
width:10px;
}
.a2
{
color:red;
font-size:120%;
}
";

          var dgl = new Dictionary<string, List<string>>();
          SpsParserGeneric.setCss1(sgl, dgl);

          List<XmlAttribute> lxa = getListAtrib(td);
          sp.HorizontalAlignment = HorizontalAlignment.Center;
        }
        // Ordinary cells get the callback here; cells inside a for-each get it from the nested
        // grid, which was given the same callback.
        act(td, sp, listContext); // вызывается, если не xsl:for-each/ // для ячеек 
      }
    }
    private List<XmlAttribute> getListAtrib(XmlNode n)
    {
      List<XmlAttribute> lxa = new List<XmlAttribute>();
      foreach (XmlAttribute x in n.Attributes)
      {
        lxa.Add(x);
      }
      return lxa;
    }
    /// <summary>
    /// Text is "EMPTY" for a node with no children, otherwise the child count and first child name,
    /// for example "2 (span)".
    /// </summary>
    private UIElement getElem(XmlNode td)
    {
      string s = "EMPTY";
      if (td.ChildNodes.Count > 0)
      {
        s=td.ChildNodes.Count+" ("+td.ChildNodes[0].Name+")";
      }
      return new TextBlock() { Text = s };
    }
  }

}
