/*
 * Reads and writes the height of individual DataGrid rows by reaching the grid's non-public row
 * objects through reflection.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	internal class RowHeightSetter
	{
        private DataGrid mGrid;

        public RowHeightSetter( DataGrid grid )
        {
            mGrid = grid;
        }

        /// <summary>
        /// Calls the grid's non-public DataGridRows getter, which returns an array of row objects,
        /// and returns the element at the given index. The method and the array are looked up again
        /// on every call.
        /// </summary>
        private object GetRowObject( int row )
        {
            MethodInfo mi = typeof( DataGrid ).GetMethod( "get_DataGridRows", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy );

            Array a = (Array)mi.Invoke( mGrid, null );
            return a.GetValue( row );
        }

        /// <summary>
        /// Both accessors read or set the Height property of the row object. Any failure, whether a
        /// bad index or a missing member, surfaces as an ArgumentException with the same message.
        /// </summary>
        public int this[ int row ]
        {
            get
            {
                try
                {
                    object dgrObject = GetRowObject( row );
                    PropertyInfo pi = dgrObject.GetType().GetProperty( "Height" );
                    return (int)pi.GetValue( dgrObject, null );
                }
                catch
                {
                    throw new ArgumentException( "Invalid row index" );
                }
            }
            set
            {
                try
                {
                    object dgrObject = GetRowObject( row );
                    PropertyInfo pi = dgrObject.GetType().GetProperty( "Height" );
                    pi.SetValue( dgrObject, value, null );
                }
                catch
                {
                    throw new ArgumentException( "Invalid row index" );
                }
            }
        }
    }
}
