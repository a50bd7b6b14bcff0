/*
 * Chooses a style-export key for an MEP building member. It branches first on the member's domain
 * and tests the runtime type only within that domain. A match wraps the style id in an
 * OpKeyMEPStyleExport closed over the matched type. Device, panel and multi-view part are tested
 * after the domain branches for every domain, and anything else gives null.
 */
using Autodesk.Aec.Ifc.FrameWork;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.Ifc.Common;

using A = Autodesk.Aec;
using D = Autodesk.AutoCAD.DatabaseServices;
using B = Autodesk.Aec.Building.DatabaseServices;
using A_M = Autodesk.Aec.Building.DatabaseServices.Member;
using HVAC = Autodesk.Aec.Building.Hvac.DatabaseServices;
using PLNG = Autodesk.Aec.Building.Piping.DatabaseServices;
using ELEC = Autodesk.Aec.Building.Elec;
using ELEC_DEV = Autodesk.Aec.Building.Elec.DatabaseServices;

namespace Autodesk.Aec.Ifc.Interop.Controllers
{
    class MEPStyleExportFactory
    {
        /// <summary>
        /// The type argument is what keeps keys apart: keys for the same style id built for, say,
        /// Pipe and PipeFitting fail each other's Equals type check, so one style can yield a
        /// separate key per member type. Only the style id and the chosen type end up in the key.
        /// </summary>
        public OpKeyStyleExport createMEPStyleExport(D.ObjectId styleId, B.Member bsMember)
        {
            // Each domain branch returns on its first matching type test; a member whose type fits
            // none of its domain's tests falls out of the whole else-if chain to the checks below.
            if (B.Domain.DomainHvac == bsMember.Domain)
            {
                if (bsMember is HVAC.Duct)
                {
                    return new OpKeyMEPStyleExport<HVAC.Duct>(styleId, bsMember as HVAC.Duct);
                }
                if (bsMember is HVAC.DuctFitting)
                {
                    return new OpKeyMEPStyleExport<HVAC.DuctFitting>(styleId, bsMember as HVAC.DuctFitting);
                }
                if (bsMember is HVAC.DuctFlex)
                {
                    return new OpKeyMEPStyleExport<HVAC.DuctFlex>(styleId, bsMember as HVAC.DuctFlex);
                }
                if (bsMember is HVAC.DuctCustomFitting)
                {
                    return new OpKeyMEPStyleExport<HVAC.DuctCustomFitting>(styleId, bsMember as HVAC.DuctCustomFitting);
                }
            }
            else if (B.Domain.DomainPiping == bsMember.Domain)
            {
                if (bsMember is PLNG.Pipe)
                {
                    return new OpKeyMEPStyleExport<PLNG.Pipe>(styleId, bsMember as PLNG.Pipe);
                }
                if (bsMember is PLNG.PipeFitting)
                {
                    return new OpKeyMEPStyleExport<PLNG.PipeFitting>(styleId, bsMember as PLNG.PipeFitting);
                }
                if (bsMember is PLNG.PipeFlex)
                {
                    return new OpKeyMEPStyleExport<PLNG.PipeFlex>(styleId, bsMember as PLNG.PipeFlex);
                }
                if (bsMember is PLNG.PipeCustomFitting)
                {
                    return new OpKeyMEPStyleExport<PLNG.PipeCustomFitting>(styleId, bsMember as PLNG.PipeCustomFitting);
                }
            }
            else if (B.Domain.DomainCableTray == bsMember.Domain)
            {
                if (bsMember is ELEC_DEV.CableTray)
                {
                    return new OpKeyMEPStyleExport<ELEC_DEV.CableTray>(styleId, bsMember as ELEC_DEV.CableTray);
                }
                if (bsMember is ELEC_DEV.CableTrayFitting)
                {
                    return new OpKeyMEPStyleExport<ELEC_DEV.CableTrayFitting>(styleId, bsMember as ELEC_DEV.CableTrayFitting);
                }
            }
            else if (B.Domain.DomainConduit == bsMember.Domain)
            {
                if (bsMember is ELEC_DEV.Conduit)
                {
                    return new OpKeyMEPStyleExport<ELEC_DEV.Conduit>(styleId, bsMember as ELEC_DEV.Conduit);
                }
                if (bsMember is ELEC_DEV.ConduitFitting)
                {
                    return new OpKeyMEPStyleExport<ELEC_DEV.ConduitFitting>(styleId, bsMember as ELEC_DEV.ConduitFitting);
                }
            }
            // Reached for any domain, including the four above when no type matched, so a device,
            // panel or multi-view part gets a key whatever its Domain reports.
            if (bsMember is ELEC_DEV.Device)
            {
                return new OpKeyMEPStyleExport<ELEC_DEV.Device>(styleId, bsMember as ELEC_DEV.Device);
            }
            if (bsMember is ELEC_DEV.Panel)
            {
                return new OpKeyMEPStyleExport<ELEC_DEV.Panel>(styleId, bsMember as ELEC_DEV.Panel);
            }
            if (bsMember is B.MultiViewPart)
            {
                return new OpKeyMEPStyleExport<B.MultiViewPart>(styleId, bsMember as B.MultiViewPart);
            }
            // Example: a Duct whose Domain is DomainPiping fails every piping test and every check
            // above, so the caller receives null and has to handle it.
            return null;
        }
    }
}
