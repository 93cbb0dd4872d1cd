// Small replacement for Welbelix.FastObjectListView (not served here): a details ListView whose rows
// are objects; each OLVColumn shows the row object's property named by its AspectName.
using System.Collections;
using System.Windows.Forms;

namespace Welbelix
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
    }

    public class FastObjectListView : ListView
    {
        public FastObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        public void AddObject(object rowObject)
        {
            ListViewItem item = new ListViewItem { Tag = rowObject };
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                object value = null;
                if (column != null && !string.IsNullOrEmpty(column.AspectName))
                {
                    var property = rowObject.GetType().GetProperty(column.AspectName);
                    value = property == null ? null : property.GetValue(rowObject, null);
                }
                string text = value == null ? "" : value.ToString();
                if (i == 0)
                    item.Text = text;
                else
                    item.SubItems.Add(text);
            }
            Items.Add(item);
        }

        public void ClearObjects()
        {
            Items.Clear();
        }

        public IList CheckedObjects
        {
            get
            {
                ArrayList objects = new ArrayList();
                foreach (ListViewItem item in CheckedItems)
                    objects.Add(item.Tag);
                return objects;
            }
        }
    }
}
