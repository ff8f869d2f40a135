/*
 * Internal subtype codes, with Default as 0 and Dedicated as 1.
 */
namespace Cyritro.Service.Driver
{
	enum SubType
	{
		Default = 0, Dedicated = 1
	}
}
