/*
 * Extends FwSample with its own Initialize step, which both constructors run; if it throws, the
 * finally block disposes the base before the exception leaves. Generate and Retrieve forward to
 * the base only under the same handle checks. Dispose(true) runs DisposeAll once, then always
 * calls base.Dispose(true).
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
	using Autodesk.Aec.Ifc.Common;
    public class FwDerivedSample : FwSample {
        protected unsafe FwDerivedSample(IfcProduct_Hnd * hProduct) : base((IfcRoot_Hnd *)hProduct) {
			bool initialized = false;
			try {
				Initialize();
				initialized = true;
			} finally {
				// initialized is still false only when Initialize threw, so the partly built base
				// releases its native part here.
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
        }

        public FwDerivedSample() {
			m_alreadyDisposed = false;
			bool initialized = false;
			try {
				Initialize();
				initialized = true;
			} finally {
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}
	
        private void DisposeAll() {
			if(m_alreadyDisposed)
				return;
			else {
				Destroy();
				m_alreadyDisposed = true;
			}
		}

        public override void Generate()
        {
            if(HasHandle())
                return;
            else {
                base.Generate();
            }
        }
        public override void Retrieve() {
            if(IsRetrieved)
                return;
            else {
                if(!HasHandle())
                    return;
                base.Retrieve();
            }
        }
		private void Initialize() {
			m_dTesting2 = 0.0;
		}
		private void Destroy() {
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// The finally keeps base.Dispose(true) running even if DisposeAll throws.
				try
				{
					DisposeAll();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
                base.Dispose(false);
			}
		}

		private bool m_alreadyDisposed;
		private double m_dTesting2;
    }
}
