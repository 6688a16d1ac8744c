/*
 * Folders the app writes to, under its content root.
 */
namespace Ixvidor.Core;

public sealed class ApplicationPaths(string contentRootPath)
{
    /// <summary>
    /// Gets the "logs" folder under the content root.
    /// </summary>
    public string LogDirectory { get; } = Path.Combine(contentRootPath, "logs");
}
