/*
 * A contract for editing a single sampler command against a sample-prep configuration.
 */
namespace Agilent.Analytical.Als.InjectorProgramming
{
    public interface ISamplerCommandEditor
    {
        ISamplerCommand SamplerCommand { get; set; }
        AlsSamplePrepConfig AlsConfig { get; set; }
        void InitializeFromConfig();
    }
}
