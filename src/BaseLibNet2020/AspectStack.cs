using System;
using System.Reflection;
using System.Reflection.Emit;

namespace BaseLibNet2020
{
	/// <summary>
	/// Like ToolbarResolver, but the bound delegate runs a constructor on an existing instance
	/// passed by reference instead of creating a new one.
	/// </summary>
	internal class AspectStack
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
        static AspectStack()
        {
            // The module handle is only set when this type lookup returns a type.
            if (Type.GetTypeFromHandle(ResourceDesigner.InsertCommand()) != null)
            {
                AspectStack.moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

		public AspectStack()
		{
		}

        /// <summary>
		/// Funzione di installazione di nguovi metodi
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
				type = Type.GetTypeFromHandle(AspectStack.moduleHandle.ResolveTypeHandle(typeToken));
				object method;
				// The value 16777215 (0xFFFFFF) means no extra type handle is given for resolving
				// the method.
				if (declaringTypeToken != 16777215)
				{
					method = MethodBase.GetMethodFromHandle(AspectStack.moduleHandle.ResolveMethodHandle(methodToken), AspectStack.moduleHandle.ResolveTypeHandle(declaringTypeToken));
				}
				else
				{
					method = MethodBase.GetMethodFromHandle(AspectStack.moduleHandle.ResolveMethodHandle(methodToken));
				}
				constructorInfo = AspectService.InsertCommand(method);
			}
			catch (Exception)
			{
				throw;
			}
			FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);
			for (int i = 0; i < fields.Length; i++)
			{
				FieldInfo fieldInfo = fields[i];
				try
				{
					ParameterInfo[] parameters = constructorInfo.GetParameters();
					// One slot more than the constructor's parameters: slot 0 is the instance by
					// reference, so a two-parameter constructor gives three arguments.
					int argumentCount = parameters.Length + 1;
					Type[] argumentTypes = new Type[argumentCount];
					argumentTypes[0] = constructorInfo.DeclaringType.MakeByRefType();
					for (int j = 1; j < argumentCount; j++)
					{
						argumentTypes[j] = parameters[j - 1].ParameterType;
					}
					// Returns void, because the constructor here initialises the referenced
					// instance in place and yields nothing.
					DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, null, argumentTypes, type, true);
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
					// 255 arguments.
					if (argumentCount > 4)
					{
						for (int k = 4; k < argumentCount; k++)
						{
							ilgenerator.Emit(OpCodes.Ldarg_S, (byte)k);
						}
					}
					// Call, not Newobj, runs the constructor as a plain method on the referenced
					// instance without allocating.
					ilgenerator.Emit(OpCodes.Call, constructorInfo);
					ilgenerator.Emit(OpCodes.Ret);
					// A signature that does not match the delegate throws here and the empty catch
					// skips the field.
					Delegate value = dynamicMethod.CreateDelegate(type);
					fieldInfo.SetValue(null, value);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
