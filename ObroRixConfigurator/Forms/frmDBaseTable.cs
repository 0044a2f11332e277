/*
 * Shows a dBase table in a details list view: one column per field, then one row per record. Each
 * row is cut from the record's raw bytes by consecutive field lengths and decoded as ASCII, so
 * bytes above 127 appear as '?' and padding spaces are kept.
 */
using System.Text;
using System.Windows.Forms;
using Mivatix.Shp;

namespace ObroRix.Configurator.Forms
{
    public partial class frmDBaseTable : Form
    {
        public frmDBaseTable()
        {
            InitializeComponent();
        }

        public void SetDataTable(DbaseFile dbf)
        {
            //
            // define columns
            //
            for (int fld = 0; fld < dbf.FieldCount; fld++)
            {
                // Column header is the field name, with a fixed 60-pixel width.
                lsvDBaseTable.Columns.Add(dbf.Fields[fld].FieldName,60,HorizontalAlignment.Left);
            }
            //
            // create data table
            //
            ASCIIEncoding encoding = new ASCIIEncoding();

            for (int r = 0; r < dbf.RecordCount; r++)
            {
                ListViewItem dRow = new ListViewItem();

                int ix = 1;//first position is a delete flag

                for (int f = 0; f < dbf.FieldCount; f++)
                {
                    DbaseFile.Record rec = dbf.Records[r];

                    int len = dbf.Fields[f].FieldLength;

                    // Fields sit back to back. With lengths 10 and 4, the first field is bytes 1
                    // to 10 and the second is bytes 11 to 14.
                    string val = encoding.GetString(rec.RecordData, ix, len);

                    if(f==0)
                    {
                        // A ListView row's first column is the item's own Text, and the later
                        // columns are sub-items.
                        dRow.Text = val;
                    }
                    else
                    {
                        dRow.SubItems.Add(val);
                    }

                    ix += len;
                }

                lsvDBaseTable.Items.Add(dRow);
            }
        }
    }
}
