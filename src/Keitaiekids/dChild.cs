/*
 * Typed DataSet of the children list (children.xml): one row per card, keyed by FelicaID. Date and
 * Kubun hold the time and kind (1 入室, 2 退室, 3 確認) of the last mail, Status what fManager
 * derives from them.
 */
using System;
using System.Data;

namespace Keitaiekids
{
    public class dChild : DataSet
    {
        private tChildDataTable tableTChild;

        public dChild()
        {
            DataSetName = "dChild";
            tableTChild = new tChildDataTable();
            Tables.Add(tableTChild);
        }

        public tChildDataTable tChild
        {
            get { return tableTChild; }
        }

        public class tChildDataTable : DataTable
        {
            public tChildDataTable() : base("tChild")
            {
                foreach (string name in new string[] { "FelicaID", "ChildName", "ParentName", "Mail1", "Mail2", "Date", "Kubun", "Status" })
                {
                    Columns.Add(name, typeof(string));
                }
                PrimaryKey = new DataColumn[] { Columns["FelicaID"] };
            }

            public tChildRow FindByFelicaID(string FelicaID)
            {
                return (tChildRow)Rows.Find(FelicaID);
            }

            protected override Type GetRowType()
            {
                return typeof(tChildRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tChildRow(builder);
            }
        }

        public class tChildRow : DataRow
        {
            internal tChildRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}
