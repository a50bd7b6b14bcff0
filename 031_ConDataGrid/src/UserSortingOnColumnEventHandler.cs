/*
 * Declares the handler delegate for column user-sorting events.
 */
namespace ConDataGrid
{
    public delegate void UserSortingOnColumnEventHandler(object sender, UserSortingOnColumnEventArgs e);
}
