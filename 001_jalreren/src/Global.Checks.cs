namespace jalreren
{
    public partial class Global
    {
        // Kinds of duplicate check (u1 CheckAddNewUserSamePhoneNumberORSameUserID); one switch
        // tells them apart, so the values differ.
        public enum AddNewUserCheck { SAMEPHONEORSAMEUSERID = 0 }
        public enum UpdateUserCheck { NOTSAMEPHONE = 1 }
    }
}
