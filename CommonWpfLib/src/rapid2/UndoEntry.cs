/*
 * Undo history for tables is kept as serialized snapshots. An entry holds either one Grid2, as a
 * string plus its index in the parent stack, or every Grid2 on a StackPanel, as a list of strings.
 * restore swaps the live tables for new copies deserialized from those strings, then raises
 * TablesCallback. UndoManager keeps the entries in undoList with undoIndex at the current one. It
 * moves that index on undo and redo and enables or disables the optional undo and redo buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.rapid;
using CommonWpfLib.rapid2;
using CommonWpfLib.utils;

namespace CommonWpfLib.rapid2
{
    public class UndoEntry
    {
        private TablesCallbackDelegate tablesCallback = null;
        /// <summary>
        /// add and remove swap the delegate in with a compare-and-exchange loop. The loop retries
        /// when another thread changed tablesCallback between the read and the write, so a
        /// concurrent subscription is not lost.
        /// </summary>
        public event TablesCallbackDelegate TablesCallback
        {
            add
            {
                TablesCallbackDelegate tempEvent4test=tablesCallback;
                TablesCallbackDelegate a, b;
                do
                {
                    a = tempEvent4test;
                    b = (TablesCallbackDelegate)Delegate.Combine(a, value);
                    tempEvent4test = System.Threading.Interlocked.CompareExchange(ref tablesCallback, b, a);
                } while (tempEvent4test != a);
            }
            remove
            {
                TablesCallbackDelegate tempEvent5test = tablesCallback;
                TablesCallbackDelegate a, b;
                do
                {
                    a = tempEvent5test;
                    b = (TablesCallbackDelegate)Delegate.Remove(a, value);
                    tempEvent5test = System.Threading.Interlocked.CompareExchange(ref tablesCallback, b, a);
                } while (tempEvent5test != a);
            }
        }
        /// <summary>
        /// Serialized Grid2 strings: exactly one for a Table entry, and one per Grid2 on the stack
        /// for a Stack entry.
        /// </summary>
        private List<string> b64list = new List<string>();
        private StackPanel stack;
        private int indexInStack = -1;
        UndoEntryType type;
        string tableGuid;

        public StackPanel getStackPanel()
        {
            return stack;
        }

        /// <summary>
        /// A StackPanel gives a Stack entry. A Grid2 gives a Table entry holding its Guid, parent
        /// stack, serialized form and index. Any other element leaves stack null and the list
        /// empty. The time taken is kept for ToString.
        /// </summary>
        public UndoEntry(UIElement ui)
        {
            DateTime time = DateTime.Now;
            indexInStack = -1;
            if (ui is StackPanel)
            {
                type = UndoEntryType.Stack;
                initb64list(ui as StackPanel);
                stack = ui as StackPanel;
            }
            else if (ui is Grid2)
            {
                Grid2 g2 = ui as Grid2;
                tableGuid = g2.Guid;
                stack = g2.ParentalStack;
                type = UndoEntryType.Table;
                string s = g2.ToSerializedString();
                b64list.Add(s);
                findIndex(g2);
            }
            timeToCreate = DateTime.Now - time;
        }

        public UndoEntryType EntryType
        {
            get { return type; }
        }

        public string TableGuid
        {
            get { return tableGuid; }
        }

        void initb64list(StackPanel stackPanel)
        {
            b64list.Clear();
            string s;
            foreach (var ui in stackPanel.Children)
                if (ui is Grid2)
                {
                    s = (ui as Grid2).ToSerializedString();
                    b64list.Add(s);
                }
        }

        public bool CompareStack(StackPanel sp)
        {
            return stack == sp;
        }

        /// <summary>
        /// Only Table entries set tableGuid; calling this on a Stack entry throws
        /// NullReferenceException.
        /// </summary>
        public bool CompareGrids(string sp)
        {
            return tableGuid.Equals(sp);
        }

        private void findIndex(Grid2 g2)
        {
            indexInStack = engine.getIndexOfTable(g2);
        }

        /// <summary>
        /// Returns the stack's current Grid2 with the saved Guid, or null when none matches.
        /// </summary>
        private Grid2 findGridByGuid()
        {
            for (int i = 0; i < stack.Children.Count; i++)
            {
                UIElement element = stack.Children[i];
                if (element is Grid2 && (element as Grid2).Guid == tableGuid)
                {
                    return element as Grid2;
                }
            }
            return null;
        }

        /// <summary>
        /// For a Table entry, the live grid with the saved Guid is removed and a copy is inserted
        /// at the index recorded at capture time. For a Stack entry, every Grid2 is removed and all
        /// copies are appended at the end, after any non-table children. In both cases the tables
        /// are new objects, and TablesCallback subscribers run once they are in place.
        /// </summary>
        public void restore()
        {
            Grid2 g2;
            Grid2 clone;
            if (type == UndoEntryType.Table)
            {
                g2 = findGridByGuid();
                stack.Children.Remove(g2);
                clone = Grid2.FromSerializedString(b64list[0]);
                stack.Children.Insert(indexInStack, clone);
            }
            else if (type == UndoEntryType.Stack)
            {
                engine.log("восстанавливаем тип Stack...");
                Grid2[] grids = getAllTablesOnStack();
                int oldL = stack.Children.Count;
                engine.log("удаляем. элементов на стеке: " + oldL);
                foreach (Grid2 gg2 in grids)
                {
                    g2 = gg2;
                    stack.Children.Remove(g2);
                }
                engine.log("после удаления элементов: " + stack.Children.Count);

                foreach (string s in b64list)
                {
                    clone = Grid2.FromSerializedString(s);
                    stack.Children.Add(clone);
                }
            }
            if (tablesCallback != null)
                tablesCallback();
        }

        Grid2[] getAllTablesOnStack()
        {
            List<Grid2> gg2 = new List<Grid2>();
            foreach (var ui in stack.Children)
                if (ui is Grid2)
                {
                    gg2.Add(ui as Grid2);
                }
            return gg2.ToArray();
        }

        /// <summary>
        /// Table entries show the length of their one string, and Stack entries a fixed label; both
        /// add the capture time.
        /// </summary>
        public override string ToString()
        {
            string rez = type == UndoEntryType.Stack ? "[stack] " : "[table] ";
            if (type==UndoEntryType.Stack)
                rez += "Множественные записи";
            else
                rez += "Длина B64: " + b64list[0].Length;
            rez += string.Format(", потрачено времени: {0}", timeToCreate);
            return rez;
        }

        private TimeSpan timeToCreate;

        public static string getItemsSizes(List<UndoEntry> undoStack)
        {
            List<string> items = new List<string>();
            foreach (UndoEntry entry in undoStack)
            {
                items.Add(entry.ToString());
            }
            return string.Join(Environment.NewLine, items.ToArray());
        }

        /// <summary>
        /// Drops every entry after undoIndex, which discards the redo history. For example, 5
        /// entries at index 2 leave 3. Every entry is dropped when the index is -1; nothing is
        /// dropped when it is already at the last entry.
        /// </summary>
        public static void clearExeccEntriesIfNeeded(int undoIndex,List<UndoEntry> undoList)
        {
            if (undoIndex < undoList.Count - 1)
                {
                    int start = undoIndex + 1;
                    int len = undoList.Count-(undoIndex+1);
                    undoList.RemoveRange(start,len);
                }
        }

        
    }

    /// <summary>
    /// undoIndex points at the entry the next undo restores, and is -1 when there is none.
    /// </summary>
    public class UndoManager
    {
        int undoIndex = -1;
        private List<UndoEntry> undoList = new List<UndoEntry>();
        private UIElement temp = null;
        public Button btnUndo, btnRedo;
        const int MAX_UNDO_SIZE = 13;

        public TablesCallbackDelegate setCallbackEventsToAllTables;

        public void reset()
        {
            undoList = new List<UndoEntry>();
            undoIndex = -1;
            temp = null;
        }


        /// <summary>
        /// Dropping entries past undoIndex comes first, which discards the redo history. If 14
        /// entries remain, the oldest is removed, so adding keeps at most MAX_UNDO_SIZE + 1 = 14
        /// entries. The new entry becomes current, undo is enabled and redo is disabled.
        /// </summary>
        public void addToUndo(UIElement ui)
        {
            UndoEntry entry = new UndoEntry(ui);
            if (setCallbackEventsToAllTables != null)
                entry.TablesCallback += setCallbackEventsToAllTables;
            UndoEntry.clearExeccEntriesIfNeeded(undoIndex, undoList);
            if (undoList.Count == MAX_UNDO_SIZE + 1)
                undoList.RemoveAt(0);
            
            undoList.Add(entry);
            
            undoIndex = undoList.Count-1;
            
            if (btnUndo!=null)
            btnUndo.IsEnabled = true;
            if (btnRedo!=null)
            btnRedo.IsEnabled = false;
        }

        /// <summary>
        /// Adds an entry for the element saved by SaveState unless ue already covers it, meaning
        /// the same type and either the same StackPanel reference or the same Grid2 Guid. temp is
        /// cleared on every path.
        /// </summary>
        private void addTempIfNeeded(UndoEntry ue)
        {
            if (temp == null) return;
            UndoEntryType curType;
            if (temp is Grid2)
                curType = UndoEntryType.Table;
            else
                curType = UndoEntryType.Stack;

            if (curType == ue.EntryType)
            {
                if (curType == UndoEntryType.Stack)
                {
                    if ((temp as StackPanel) == ue.getStackPanel())
                    {
                        temp=null;
                        return;
                    }
                }
                else
                {
                    if ((temp as Grid2).Guid.Equals(ue.TableGuid))
                    {
                        temp = null;
                        return;
                    }
                }
            }
            UndoEntry entry = new UndoEntry(temp);
            undoList.Add(entry);
            temp = null;
        }

        /// <summary>
        /// Only remembers ui; no snapshot is taken until addTempIfNeeded runs.
        /// </summary>
        public void SaveState(UIElement ui)
        {
            temp = ui;
        }

        /// <summary>
        /// Shared by all UndoManager instances. An undo sets it to 2, so the next redo jumps two
        /// entries ahead, and later redos step by 1.
        /// </summary>
        static int redoStep=2;

        /// <summary>
        /// Restores the current entry and moves the index back by one. It must not be called at
        /// index -1, where the list access throws.
        /// </summary>
        public void undo()
        {
            UndoEntry entry = undoList[undoIndex];
            entry.restore();
            undoIndex--;
            redoStep = 2;
            if (btnRedo!=null)
                btnRedo.IsEnabled = true;
            if (undoIndex==-1)
            {
                if (btnUndo!=null)
                btnUndo.IsEnabled = false;
            }
        }

        /// <summary>
        /// For example, with 5 entries, two undos leave undoIndex at 2. A redo then adds 2,
        /// restores entry 4, and because that is the last entry, removes it and sets undoIndex to
        /// 3. When the jump would pass the end, redo only disables its button.
        /// </summary>
        public void redo()
        {
            if (undoIndex + redoStep > undoList.Count - 1)
            {
                if (btnRedo != null)
                    btnRedo.IsEnabled = false;
                return;
            }
            undoIndex+= redoStep;
            redoStep = 1;
            
            UndoEntry entry = undoList[undoIndex];
            entry.restore();
            if (btnUndo != null)
                btnUndo.IsEnabled = true;
            if (undoIndex==undoList.Count-1)
            {
                if (btnRedo!=null)
                btnRedo.IsEnabled = false;
                undoList.RemoveAt(undoList.Count-1);
                undoIndex--;
            }
        }

        public void ShowStat()
        {
            DialogWpf.Tell(UndoEntry.getItemsSizes(undoList));
        }

        

        
    }
}
