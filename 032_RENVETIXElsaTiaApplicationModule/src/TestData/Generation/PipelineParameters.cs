/*
 * Bundles the session, work unit and data parameters passed to pipeline steps, and builds
 * TextGenerator instances on request.
 */
using System.IO;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation;

internal class PipelineParameters
{
    public readonly WorkUnit WorkUnit;
    public readonly ProjectSession Session;
    public readonly DataParameters DataParameters;

    public PipelineParameters(ProjectSession session, WorkUnit workUnit, DataParameters parameters)
    {
        Session = session;
        WorkUnit = workUnit;
        DataParameters = parameters;
    }

    public TextGenerator GetTextGenerator(int numberOfParagraphs)
    {
        // Shorthand for plain paragraphs: heading probability zero, image mean zero and no image
        // sources.
        return GetTextGenerator(numberOfParagraphs, 0, 0, null);
    }

    public TextGenerator GetTextGenerator(int numberOfParagraphs, double headingProbability, double imageMean, System.Func<Stream>[] images)
    {
        // Each call creates a new TextGenerator, so callers share no generator state through this
        // object.
        return new TextGenerator(numberOfParagraphs, headingProbability, imageMean, images);
    }
}
