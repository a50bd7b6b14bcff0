/*
 * A concrete layout style that forwards both constructors to FwLayoutStyle and supplies the
 * Retrieve and Generate overrides that the abstract base requires.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwCurtainWallUnitStyle : FwLayoutStyle
    {
        public FwCurtainWallUnitStyle() : base()
        {
        }

        public FwCurtainWallUnitStyle(ref string name) : base(ref name)
        {
        }

        #region Methods
        public override void Retrieve()
        {

        }

        public override void Generate()
        {

        }

        private void Initialize()
        {

        }

        private void Destroy()
        {

        }
        #endregion
    }
}
