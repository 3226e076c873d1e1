/*
 * Binds a parameter item wrapper to a command parameter by id, either directly or as a multiple
 * parameter of a given type.
 */
namespace VallaTra
{
	internal interface IParameterItemClassAdaptor
	{
		enum ParameterItemClassType
		{
			Command,
			MultipleParameter,
		}

		void EnsureObject();

		void SetCommandParameterItem(CommandClass command, int paramID);

		void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType);
	}
}
