// Stand-in for Advantage.Data.Provider.AdsDataAdapter, AdsRowUpdatedEventArgs and
// AdsRowUpdatedEventHandler (Advantage Database Server .NET provider): fills DataSets from and
// writes them back through AdsCommands.
using System.Data;
using System.Data.Common;

namespace Advantage.Data.Provider
{
    public delegate void AdsRowUpdatedEventHandler(object sender, AdsRowUpdatedEventArgs e);

    public sealed class AdsRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public AdsRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(row, command, statementType, tableMapping)
        {
        }

        public new AdsCommand Command
        {
            get { return (AdsCommand)base.Command; }
        }
    }

    public sealed class AdsDataAdapter : DbDataAdapter
    {
        public AdsDataAdapter()
        {
        }

        public AdsDataAdapter(AdsCommand selectCommand)
        {
            this.SelectCommand = selectCommand;
        }

        public AdsDataAdapter(string selectCommandText, AdsConnection connection)
            : this(new AdsCommand(selectCommandText, connection))
        {
        }

        public event AdsRowUpdatedEventHandler RowUpdated;

        public new AdsCommand SelectCommand
        {
            get { return (AdsCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new AdsCommand InsertCommand
        {
            get { return (AdsCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new AdsCommand UpdateCommand
        {
            get { return (AdsCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new AdsCommand DeleteCommand
        {
            get { return (AdsCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new AdsRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            if (this.RowUpdated != null)
                this.RowUpdated(this, (AdsRowUpdatedEventArgs)value);
        }
    }
}
