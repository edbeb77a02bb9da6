/*
 * Lists the possible outcomes of a version comparison, including an error result.
 */
namespace ID3renamer.Configuration
{
	public enum NewVersionCheckResult
	{
		Error,
		LocalVersionNewer,
		SameVersions,
		LocalVersionOlder
	}
}
