/*
 * Reports whether a leader is associative by checking its extension dictionary for an
 * ACAD_DIMASSOC entry. The descriptor registers itself as its own value provider, so the framework
 * calls getPropertyValue here. The check runs inside a transaction that is committed on success
 * and aborted on error, and disposed in every case.
 */
using Autodesk.AutoCAD.DatabaseServices;
using AtcPM = Autodesk.Aec.PropertyManagement;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.Leader
{
    internal class LeaderAssociativePropertyDescriptor 
    	: AtcPM.SimplePropertyDescriptor, AtcPM.IPropertyValueProvider
    {
        public LeaderAssociativePropertyDescriptor()
        {
            Name = "Associative";
            AtcPM.LocalizableString locName = new AtcPM.LocalizableString(
                     AtcPM.LocalizableString.CommonResourceDll.AcOpm, 
		     (uint)Constants.IDS_OPM_HATCHASSOC);
            // The same localized text serves as both the display name and the description.
            DisplayName = locName.LocalText;
	    Description = locName.LocalText;
	    CompareType = AtcPM.CompareType.Equals;
	    // Because ValueProvider is this instance, property reads come back to getPropertyValue
	    // below.
	    ValueProvider = this;
        }

        public virtual object getPropertyValue( object obj )
        {
            // Objects that are not Leaders always report false.
            if(AtcPM.ClassValidator.isDerivedFrom( obj, typeof(Autodesk.AutoCAD.DatabaseServices.Leader )))
            {
                bool bAssociate = false;
		Autodesk.AutoCAD.DatabaseServices.Leader leader 
				= (Autodesk.AutoCAD.DatabaseServices.Leader)obj;
		TransactionManager mgr = AtcPM.PropertyUtilities.getTransactionManager(leader.ObjectId);
                Transaction trans = AtcPM.PropertyUtilities.startTransaction(mgr);

                try
                {
                    // A leader without an extension dictionary has an invalid id, so the answer
                    // stays false.
                    ObjectId id = leader.ExtensionDictionary;
		    if(id.IsValid)
		    {
                        // The two false arguments tell GetObject not to open erased objects and
                        // not to force opening on a locked layer.
                        object dictObj = mgr.GetObject(id,
                            OpenMode.ForRead,
                            false,
                            false);

                        Autodesk.AutoCAD.DatabaseServices.DBDictionary dbDic =
                            dictObj as Autodesk.AutoCAD.DatabaseServices.DBDictionary;

			if(null != dbDic)
			{
			    foreach(Autodesk.AutoCAD.DatabaseServices.DBDictionaryEntry entry in dbDic)
			    {
				// Only the presence of the key matters, and the loop stops at the first match.
				if(entry.Key.ToString() == "ACAD_DIMASSOC")
				{
				    bAssociate = true;
				    break;
				}
			    }
			}
		    }
                    AtcPM.PropertyUtilities.commit(trans);
                }
                catch
                {
                    // After an error the method still returns whatever bAssociate held when the
                    // exception was thrown.
                    AtcPM.PropertyUtilities.abort(trans);
                }
                finally
                {
                    // The transaction is disposed whether the read succeeded or failed.
                    AtcPM.PropertyUtilities.dispose(trans);
                }
                return bAssociate;
            }
            return false;
        }
        enum Constants : int
        {
            IDS_OPM_HATCHASSOC = 111
        }
    }
}
