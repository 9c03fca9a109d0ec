using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BaseLibNet2020
{
	/// <summary>
	/// Binds the static delegate fields of a type, found by metadata token, to a dynamic method
	/// that calls a constructor and returns the new object.
	/// </summary>
	internal class ToolbarResolver
	{
        private static readonly int categoryAvailable;
        private static readonly int childAddress;
        private static readonly int logLength;
        private static readonly int captionDisposed;
        private static readonly int queryPosition;
        private static readonly int queryList;
        private static readonly int childKeywords;
        private static readonly int pathInstance;
        private static readonly int nextLog;
        private static readonly int lineCount;
        private static readonly int rootValues;
        private static readonly int parentData;
        private static readonly int previousOptions;
        private static readonly int managerEnabled;
        private static readonly int windowCache;
        private static readonly int syncObjectMap;
        private static readonly int messageToken;
        private static readonly int timerEnabled;
        private static readonly int timerCount;
        private static readonly int addressInstance;
        static readonly ModuleHandle moduleHandle;
        static ToolbarResolver()
        {
            // The module handle is only set when this type lookup returns a type; otherwise it
            // stays default and later token resolution fails.
            if (Type.GetTypeFromHandle(ResourceDesigner.InsertCommand()) != null)
            {
                ToolbarResolver.moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        /// <summary>
		/// Funzione di installazione dei puntatori originali
		/// </summary>
		/// <param name="typeToken">Token del tipo in cui prendere le variabili</param>
		/// <param name="methodToken">Token del metodo privato</param>
		/// <param name="declaringTypeToken">token del tipo che dichiara il metodo privato</param>
		public static void InsertCommand(int typeToken, int methodToken, int declaringTypeToken)
		{
			Type type;
			ConstructorInfo constructorInfo;
			try
			{
				type = Type.GetTypeFromHandle(ToolbarResolver.moduleHandle.ResolveTypeHandle(typeToken));
				object method;
				// The value 16777215 (0xFFFFFF) means no extra type handle is given, so the method
				// is resolved without a declaring type context.
				if (declaringTypeToken != 16777215)
				{
					method = MethodBase.GetMethodFromHandle(ToolbarResolver.moduleHandle.ResolveMethodHandle(methodToken), ToolbarResolver.moduleHandle.ResolveTypeHandle(declaringTypeToken));
				}
				else
				{
					method = MethodBase.GetMethodFromHandle(ToolbarResolver.moduleHandle.ResolveMethodHandle(methodToken));
				}
				// Any resolution failure is rethrown unchanged, so a bad token stops the call
				// before any field is touched.
				constructorInfo = AspectService.InsertCommand(method);
			}
			catch (Exception)
			{
				throw;
			}
			// Every static non-public field of the type gets the same delegate type, the type
			// itself, so the type is expected to be a delegate.
			FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);
			for (int i = 0; i < fields.Length; i++)
			{
				FieldInfo fieldInfo = fields[i];
				try
				{
					ParameterInfo[] parameters = constructorInfo.GetParameters();
					int argumentCount = parameters.Length;
					Type[] argumentTypes = new Type[argumentCount];
					for (int j = 0; j < argumentCount; j++)
					{
						argumentTypes[j] = parameters[j].ParameterType;
					}
					// The dynamic method takes exactly the constructor's parameters and returns
					// its declaring type, owned by the delegate type with visibility checks
					// skipped.
					DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, constructorInfo.DeclaringType, argumentTypes, type, true);
					ILGenerator ilgenerator = dynamicMethod.GetILGenerator();
					if (argumentCount > 0)
					{
						ilgenerator.Emit(OpCodes.Ldarg_0);
					}
					if (argumentCount > 1)
					{
						ilgenerator.Emit(OpCodes.Ldarg_1);
					}
					if (argumentCount > 2)
					{
						ilgenerator.Emit(OpCodes.Ldarg_2);
					}
					if (argumentCount > 3)
					{
						ilgenerator.Emit(OpCodes.Ldarg_3);
					}
					// Arguments past the fourth need the short form; the byte cast limits this to
					// 255 parameters.
					if (argumentCount > 4)
					{
						for (int k = 4; k < argumentCount; k++)
						{
							ilgenerator.Emit(OpCodes.Ldarg_S, (byte)k);
						}
					}
					// Newobj allocates and runs the constructor, leaving the new instance as the
					// return value.
					ilgenerator.Emit(OpCodes.Newobj, constructorInfo);
					ilgenerator.Emit(OpCodes.Ret);
					// If the signature does not match the delegate, this throws and the field is
					// left unset; the empty catch then moves on to the next field.
					Delegate value = dynamicMethod.CreateDelegate(type);
					fieldInfo.SetValue(null, value);
				}
				catch (Exception)
				{
				}
			}
		}

		public ToolbarResolver()
		{
		}
	}
}
