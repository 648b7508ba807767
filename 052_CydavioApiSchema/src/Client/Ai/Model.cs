/*
 * Client-side value type for one AI model entry, converted to and from the generated protobuf
 * Model message; ListModelsClientOutput builds its Models collection by passing each reply entry
 * through FromProtobuf.
 */
using Grpc.Core;
using Cydavio.Api.Schema;
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Ai {
    public struct Model
    {
      public string ModelId { get; set; }
      public Vendor Vendor { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
      public Model(
        string modelId,
        Vendor vendor,
        string name,
        string description
      )
      {
        ModelId = modelId;
        Vendor = vendor;
        Name = name;
        Description = description;
      }
      /// <summary>
      /// Null strings become empty strings because generated protobuf string properties do not
      /// accept null; Vendor is cast by its numeric value.
      /// </summary>
      public Cydavio.Api.Schema.Actions.Model ToProtobuf()
      {
        return new Cydavio.Api.Schema.Actions.Model
        {
          ModelId = ModelId ?? string.Empty,
          Vendor = (Cydavio.Api.Schema.Actions.Model.Types.Vendor)Vendor,
          Name = Name ?? string.Empty,
          Description = Description ?? string.Empty
        };
      }
      /// <summary>
      /// Fields are copied as they are; the Vendor cast keeps any number, even one with no named
      /// member.
      /// </summary>
      public static Model FromProtobuf(Cydavio.Api.Schema.Actions.Model model)
      {
        return new Model(
          modelId: model.ModelId,
          vendor: (Vendor)model.Vendor,
          name: model.Name,
          description: model.Description
        );
      }
    }
}
