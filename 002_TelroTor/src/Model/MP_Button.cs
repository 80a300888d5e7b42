/*
 * Button kinds with explicit values running without gaps from 0 to 39, so any int in that range
 * casts to a named member and default(MP_Button) is MP_NoneButton.
 */
namespace TelroTor.Model
{
    public enum MP_Button
    {
        MP_NoneButton = 0,
        MP_AddButton = 1,
        MP_EditButton = 2,
        MP_DeleteButton = 3,
        MP_RefreshButton = 4,
        MP_QueryButton = 5,
        MP_NextButton = 6,
        MP_SearchButton = 7,
        MP_ScriptButton = 8,
        MP_MailButton = 9,
        MP_DependentButton = 10,
        MP_ReferenceButton = 11,
        MP_HomeButton = 12,
        MP_SizeButton = 13,
        MP_StartButton = 14,
        MP_StopButton = 15,
        MP_NoteButton = 16,
        MP_HistoryButton = 17,
        MP_UnlockButton = 18,
        MP_UndoButton = 19,
        MP_CheckinButton = 20,
        MP_CheckoutButton = 21,
        MP_PauseButton = 22,
        MP_RestartButton = 23,
        MP_SuspendButton = 24,
        MP_HelpButton = 25,
        MP_CalendarButton = 26,
        MP_DetailButton = 27,
        MP_SettingsButton = 28,
        MP_StoreButton = 29,
        MP_AddEditDeleteButton = 30,
        MP_SaveButton = 31,
        MP_OpenButton = 32,
        MP_ExpandCollapse = 33,
        /// <summary>
        /// Members from MP_First on drop the Button suffix; MP_Next (35) is a different value from
        /// MP_NextButton (6), so a switch on one misses the other.
        /// </summary>
        MP_First = 34,
        MP_Next = 35,
        MP_Prev = 36,
        MP_Last = 37,
        MP_Sort = 38,
        MP_Filter = 39
    }
}
