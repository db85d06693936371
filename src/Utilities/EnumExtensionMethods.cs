/*
 * Extends any enum value with a method that returns all of that enum type's declared members as a
 * typed array, read by reflection.
 */
using System;
using System.Reflection;

namespace Utilities
{
   public static class EnumExtensionMethods
   {
      public static Array GetValues(this Enum source)
      {
         FieldInfo[] fieldInfo = source.GetType().GetFields(BindingFlags.Static | BindingFlags.Public);
         // Reading a static field ignores the instance argument, so obj only fills the GetValue
         // parameter.
         object obj = Activator.CreateInstance(source.GetType());
         Array array = Array.CreateInstance(source.GetType(), fieldInfo.Length);
         for (int i = 0; i < array.Length; i++)
            array.SetValue(fieldInfo[i].GetValue(obj), i);
         return array;
      }
   }
}
