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
	}
}
