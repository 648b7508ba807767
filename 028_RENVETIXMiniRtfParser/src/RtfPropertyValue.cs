using RENVETIX.RtfModel;
using System.Collections.Generic;
using System.Linq;

// RtfPropertyValue is a base class for the two cases of metadata item: items that occur singly in the text stream,
// and items that occur as a set. A single keyword with a numeric parameter is stored in the current property
// dictionary under the keyword itself, with the parameter as its value.  Border keywords, on the other hand,
// open a set of data (i.e., a dictionary) that collects the properties of that border.
//
// In MiniRtfParser, single values are represented by RtfIntPropertyValue instances, whereas set properties
// are stored as RtfDictionaryPropertyValue instances, which contain their values in the form of string/RtfPropertyValue pairs.
namespace RENVETIX.MiniRtfParser
{
  public abstract class RtfPropertyValue
  {
    public string Name;
    /// <summary>
    /// Builds an empty set property whose Name is the opening keyword.
    /// </summary>
    internal static RtfDictionaryPropertyValue NewDictionary(string name) {
      return new RtfDictionaryPropertyValue(name);
    }
    internal static RtfIntPropertyValue NewForInt(string name, int value) {
      return new RtfIntPropertyValue(value);
    }
    /// <summary>
    /// Null here means "not a single value", so a caller can tell a set property from an int.
    /// </summary>
    public virtual int? AsInteger() {
      return null;
    }
    public virtual RtfDictionaryPropertyValue AsPropertyDictionary() { 
      return null;
    }
  }

  public class RtfIntPropertyValue : RtfPropertyValue
  {
    public int Value;
    public RtfIntPropertyValue(int value) {
      this.Value = value;
    }

    public override int? AsInteger() {
      return Value;
    }
  }

  public class RtfDictionaryPropertyValue : RtfPropertyValue {
    public Dictionary<string, RtfPropertyValue> Value = new Dictionary<string, RtfPropertyValue>();

    public RtfDictionaryPropertyValue(string name) {
      this.Name = name;
    }

    /// <summary>
    /// gives access to this value as a property dictionary
    /// </summary>
    /// <returns>this, cast to type RtfDictionaryPropertyValue</returns>
    public override RtfDictionaryPropertyValue AsPropertyDictionary() {
      return this;
    }

    public bool HasProperty(string propName) {
      return Value.ContainsKey(propName);
    }

    /// <summary>
    /// Null both when the key is absent and when its value is a dictionary rather than an int.
    /// </summary>
    public int? GetIntegerProperty(string propName) {
      if (!HasProperty(propName)) return null;
      var ret = Value[propName];
      return ret.AsInteger();
    }

    /// <summary>
    /// will obtain a property from a dictionary, using a list of key names, and
    /// returning the RtfPropertyValue of the FIRST key from the list that is present
    /// in the dictionary. The keys are tried in the order of the list, so the order
    /// of precedence is given by the caller.
    /// </summary>
    /// <param name="requestedKeys">a list of possibly applicable keys</param>
    /// <returns>a RtfPropertyValue, which should be type-checked before use; null if no key matches</returns>
    public RtfPropertyValue GetFirstPropertyValue(IEnumerable<string> requestedKeys) {
      // The query is lazy, so it stops at the first key found: with keys ["a","b"] and both
      // present, a's value is returned and b is never looked up.
      return requestedKeys.Where(requestedKey => HasProperty(requestedKey)).Select(requestedKey => Value[requestedKey]).FirstOrDefault();
    }
  }
}
