// Stand-in for System.Data.SqlServerCe.SqlCeDataAdapter: fills DataSets from a SqlCeConnection and
// writes their changes back, through the framework's DbDataAdapter and SqlCeCommand.
// As on the device, a parameter whose SourceVersion is Proposed takes the row's current value when
// the row has no edit pending (the desktop DbDataAdapter would fail the row with
// VersionNotFoundException).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter()
        {
        }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new SqlCeCommand InsertCommand
        {
            get { return (SqlCeCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new SqlCeCommand UpdateCommand
        {
            get { return (SqlCeCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new SqlCeCommand DeleteCommand
        {
            get { return (SqlCeCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (value.Status == UpdateStatus.ErrorsOccurred && value.Errors is VersionNotFoundException && value.Command != null)
            {
                DataRow row = value.Row;
                foreach (IDataParameter p in value.Command.Parameters)
                {
                    if (string.IsNullOrEmpty(p.SourceColumn))
                        continue;
                    DataRowVersion version = p.SourceVersion;
                    if (value.StatementType == StatementType.Insert
                        || (version == DataRowVersion.Proposed && !row.HasVersion(DataRowVersion.Proposed)))
                        version = DataRowVersion.Current;
                    else if (value.StatementType == StatementType.Delete)
                        version = DataRowVersion.Original;
                    p.Value = row[p.SourceColumn, version];
                }
                value.Errors = null;
                value.Status = UpdateStatus.Continue;
            }
            base.OnRowUpdating(value);
        }
    }
}
