namespace jalreren
{
    public partial class dbClass
    {
        // u1 passes these as the first and third arguments of Sync_WorkingDB (work type, process).
        // No file fixes them; 0 and 0 make that call an "update" for "Directory", what m2_1 sends
        // for the same change of a user's entry.
        public enum DBTableName { USER_INFO = 0 }
        public enum SyncSettingAction { UPDATE_ROW = 0 }
    }
}
