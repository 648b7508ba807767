/*
 * Describes one model class through its CLR type: its own properties and relations, its place in
 * the inheritance tree, and merged views that add inherited members. A subclass constructor
 * receives the empty backing dictionaries through out parameters and fills them, and Properties
 * and Relations already expose them read-only. FinalizeInitialization must run afterwards, once
 * Model.Classes is complete. It computes subclass lists, validates keys, splits relations by kind
 * and builds the All* maps. Base classes must be finalized before derived ones, because the All*
 * maps read each ancestor's derived maps.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RENVETIX.ElsaTia.Common;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions
{
  public abstract class ClassDefinition
  {
    public string ClassName => Type.Name;
    public string Namespace => Type.Namespace;
    public string FullName => Type.FullName;
    public bool IsAbstract => Type.IsAbstract;
    public Type Type { get; }
    public ModelDefinition Model { get; }
    public ClassDefinition BaseClass { get; }
    public IReadOnlyList<ClassDefinition> SubClasses { get; private set; }
    public IReadOnlyList<ClassDefinition> AllSubClasses { get; private set; }

    public IReadOnlyDictionary<string, IPropertyDefinition            > Properties          {get;}
    public IReadOnlyDictionary<string, IPropertyDefinition            > AllProperties       {get;private set;}
    public IReadOnlyDictionary<string, IRelationDefinition            > Relations           {get;}
    public IReadOnlyDictionary<string, IRelationDefinition            > AllRelations        {get;private set;}
    public IReadOnlyDictionary<string, IManyToOneRelationDefinition   > ManyToOneRelations  {get;private set;}
    public IReadOnlyDictionary<string, IManyToOneRelationDefinition   > AllManyToOneRelations     {get;private set;}
    public IReadOnlyDictionary<string, IManyToManyRelationDefinition  > ManyToManyRelations {get;private set;}
    public IReadOnlyDictionary<string, IManyToManyRelationDefinition  > AllManyToManyRelations    {get;private set;}
    public IReadOnlyDictionary<string, IOneToManyRelationDefinition   > OneToManyRelations  {get;private set;}
    public IReadOnlyDictionary<string, IOneToManyRelationDefinition   > AllOneToManyRelations     {get;private set;}
    public IReadOnlyDictionary<string, IMemberDefinition              > Members             {get;private set;}
    public IReadOnlyDictionary<string, IMemberDefinition              > AllMembers          {get;private set;}


    /// <summary>
    /// Properties and Relations wrap the very dictionaries handed out, so entries the caller adds
    /// later stay visible through them; a null baseClass marks a root class.
    /// </summary>
    protected ClassDefinition(ModelDefinition model, ClassDefinition baseClass, Type type, 
      out Dictionary<string, IPropertyDefinition> properties, 
      out Dictionary<string, IRelationDefinition> relations)
    {
      Contract.RequiresNotNull(model, nameof(model));
      Contract.RequiresNotNull(type, nameof(type));
      Model = model;
      BaseClass = baseClass;
      Type = type;
      Properties = new ReadOnlyDictionary<string, IPropertyDefinition>(properties = new Dictionary<string, IPropertyDefinition>());
      Relations  = new ReadOnlyDictionary<string, IRelationDefinition>(relations  = new Dictionary<string, IRelationDefinition>());
    }

    protected ClassDefinition(ModelDefinition model, ClassDefinition baseClass, Type type, 
      out Dictionary<string, IPropertyDefinition> properties, 
      out Dictionary<string, IRelationDefinition> relations,
      out Action relationsInitializer)
      : this(model, baseClass, type, out properties, out relations)
    {
      // This overload sets relationsInitializer to a no-op, because an out parameter must be
      // assigned before the constructor returns.
      relationsInitializer = () => {};
    }

    /// <summary>
    /// Until this runs, SubClasses, AllSubClasses, the per-kind relation maps, Members and every
    /// All* map are null.
    /// </summary>
    internal void FinalizeInitialization()
    {
      var subClasses = new List<ClassDefinition>();
      var inheritors = new List<ClassDefinition>();
      foreach (var it in Model.Classes)
      {
        if (it.BaseClass == this) subClasses.Add(it);
        // Walks up from each model class; if any class on that chain has this as its base, the
        // starting class is a descendant at some depth, so AllSubClasses holds children,
        // grandchildren and so on.
        for (var baseClass = it; baseClass != null; baseClass = baseClass.BaseClass)
          if (baseClass.BaseClass == this)
          {
            inheritors.Add(it);
            break;
          }
      }

      SubClasses    = subClasses.AsReadOnly();
      AllSubClasses = inheritors.AsReadOnly();

      ValidateNames(Properties);
      ValidateNames(Relations);

      ManyToOneRelations  = GetRelationsOfType<IManyToOneRelationDefinition  >(Relations);
      ManyToManyRelations = GetRelationsOfType<IManyToManyRelationDefinition >(Relations);
      OneToManyRelations  = GetRelationsOfType<IOneToManyRelationDefinition  >(Relations);

      // A property and a relation with the same name make Dictionary.Add throw ArgumentException
      // here.
      var members = new Dictionary<string, IMemberDefinition>();
      foreach (var it in Properties) members.Add(it.Key, it.Value);
      foreach (var it in Relations ) members.Add(it.Key, it.Value);
      Members = new ReadOnlyDictionary<string, IMemberDefinition>(members);

      // These read each ancestor's maps; a base class's ManyToOneRelations, ManyToManyRelations,
      // OneToManyRelations and Members stay null until its own FinalizeInitialization has run, and
      // iterating null throws.
      AllProperties        = GetAllItems(this, self => self.Properties);
      AllRelations         = GetAllItems(this, self => self.Relations);
      AllManyToOneRelations= GetAllItems(this, self => self.ManyToOneRelations);
      AllManyToManyRelations=GetAllItems(this, self => self.ManyToManyRelations);
      AllOneToManyRelations= GetAllItems(this, self => self.OneToManyRelations);

      AllMembers           = GetAllItems(this, self => self.Members);
    }

    /// <summary>
    /// Rejects a null definition or one whose Name differs from its key, e.g. a relation named
    /// Parent stored under key Owner.
    /// </summary>
    private static void ValidateNames<TItem>(IReadOnlyDictionary<string, TItem> self)
      where TItem : IMemberDefinition
    {
      foreach (var it in self)
        if (it.Value == null || it.Key != it.Value.Name)
          throw new Exception($"Invalid key exception. Item named '{it.Value?.Name}' is registered under key '{it.Key}'.");
    }

    /// <summary>
    /// Collects items from this class up to the root, and the first key found wins, so a member
    /// redefined in a subclass hides the base one. Example: Base {A, B} and Derived {B, C} give A,
    /// B and C, with Derived's B.
    /// </summary>
    private static IReadOnlyDictionary<string, TItem> GetAllItems<TItem>(ClassDefinition self, Func<ClassDefinition, IReadOnlyDictionary<string, TItem>> accessor)
    {
      var result = new Dictionary<string, TItem>();
      for (var it = self; it != null; it = it.BaseClass)
        foreach (var member in accessor(it))
          if (!result.ContainsKey(member.Key))
            result.Add(member.Key, member.Value);
        
      return new ReadOnlyDictionary<string, TItem>(result);
    }

    /// <summary>
    /// Filters by runtime type; a relation that implements several of the relation interfaces lands
    /// in each matching map.
    /// </summary>
    private static IReadOnlyDictionary<string, TResultValue> GetRelationsOfType<TResultValue>(IReadOnlyDictionary<string, IRelationDefinition> self)
    {
      Contract.RequiresNotNull(self, nameof(self));
      var result = new Dictionary<string, TResultValue>();
      foreach (var it in self)
        if (it.Value is TResultValue value)
          result.Add(it.Key, value);
        
      return new ReadOnlyDictionary<string, TResultValue>(result);
    }
  }
}
