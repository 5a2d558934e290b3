/*
 * Declares an empty class with only a public parameterless constructor.
 */
namespace GarraTro
{
public class CaltanorObjectApiRegistrationDotNet
{
	public CaltanorObjectApiRegistrationDotNet()
	{
	}
}
}
