// Stand-in for the Loxodon framework's variables list (not served by any registry): named values that a
// component carries, such as its child Text components, built in code here instead of in the editor.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Loxodon.Framework.Views.Variables
{
    [Serializable]
    public class Variable
    {
        public string Name;
        public object Value;

        public Variable() { }
        public Variable(string name, object value) { Name = name; Value = value; }

        public object GetValue() => Value;
    }

    [Serializable]
    public class VariableArray
    {
        public List<Variable> Variables = new List<Variable>();

        public T Get<T>(string name) => (T)Variables.FirstOrDefault(v => v.Name == name)?.GetValue();
    }
}
