using System;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
  /// <summary>
  /// Associates transactions with transaction resources by utilizing a composite key.
  /// </summary>
  public struct TransactionEnlistmentKey : IEquatable<TransactionEnlistmentKey>
  {
    /// <summary>
    /// The object claiming ownership over the transaction resource enlistment.
    /// </summary>
    public readonly object Client;

    /// <summary>
    /// The key associated to the transaction resource.
    /// </summary>
    public readonly object ResourceKey;

    internal TransactionEnlistmentKey(object client, object resourceKey)
    {
      Contract.RequiresNotNull(client, "client");
      Contract.RequiresNotNull(resourceKey, "resourceKey");

      this.Client = client;
      this.ResourceKey = resourceKey;
    }

    public override bool Equals(object obj) => obj is TransactionEnlistmentKey && this.Equals((TransactionEnlistmentKey)obj);

    /// <summary>
    /// The == operator on object compares references, so both parts must be the same instances. A
    /// boxed value-type key matches only if that same boxed object is reused.
    /// </summary>
    public bool Equals(TransactionEnlistmentKey other) => this.Client == other.Client && this.ResourceKey == other.ResourceKey;

    /// <summary>
    /// This hash stays consistent with Equals, because reference-equal objects always return equal
    /// hashes from both calls.
    /// </summary>
    public override int GetHashCode() => RuntimeHelpers.GetHashCode(this.Client) ^ this.ResourceKey.GetHashCode();

    public static bool operator ==(TransactionEnlistmentKey left, TransactionEnlistmentKey right) => left.Client == right.Client && left.ResourceKey == right.ResourceKey;

    public static bool operator !=(TransactionEnlistmentKey left, TransactionEnlistmentKey right) => !(left == right);

    /// <summary>
    /// The null checks cover default(TransactionEnlistmentKey), whose fields are null because it
    /// skips the constructor.
    /// </summary>
    public override string ToString() => $"Client={this.Client?.GetType().Name} #{this.Client?.GetHashCode():X8}, Key={this.ResourceKey?.GetType().Name} #{this.ResourceKey?.GetHashCode():X8}";
  }
}
