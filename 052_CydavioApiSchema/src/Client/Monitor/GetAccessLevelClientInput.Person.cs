/*
 * Client-side person with a name and a sex, converted to and from the protobuf Person by copying
 * the name and casting the sex by numeric value.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Monitor;

public struct Person
{
    public string Name { get; set; }

    public Sex Sex { get; set; }

    public Person(string name, Sex sex)
    {
        Name = name;
        Sex = sex;
    }

    /// <summary>
    /// A null Name is sent as empty, because protobuf string setters reject null.
    /// </summary>
    public Cydavio.Api.Schema.Actions.Person ToProtobuf()
    {
        return new Cydavio.Api.Schema.Actions.Person
        {
            Name = Name ?? string.Empty,
            Sex = (Cydavio.Api.Schema.Actions.Person.Types.Sex)Sex,
        };
    }

    public static Person FromProtobuf(Cydavio.Api.Schema.Actions.Person person)
    {
        return new Person(
            person.Name,
            (Sex)person.Sex
        );
    }
}
