/*
 * Holds the wait command being edited and the sampler configuration.
 */
namespace Agilent.Analytical.Als.InjectorProgramming
{
    public partial class WaitSetpointsControl
    {
        private WaitCommand m_waitCommand = null;
        private AlsSamplePrepConfig m_alsConfig = null;
    }
}
