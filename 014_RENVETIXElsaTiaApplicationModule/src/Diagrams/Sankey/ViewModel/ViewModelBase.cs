/*
 * Base for the Sankey view models: being a DispatcherObject ties each instance to the thread that
 * creates it, and it raises PropertyChanged by name for subclasses. It also holds an optional
 * session and parent SankeyControlViewModel. The constructors chain, so the two-argument form sets
 * Parent first and then Session. Dispose only marks the instance as disposed once, and subclasses
 * override Dispose(bool) to add their own cleanup.
 */
using System.ComponentModel;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Model.Core;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel;

public abstract class ViewModelBase : DispatcherObject, INotifyPropertyChanged, IDisposable
{
  private ISession _Session;

  private bool DisposedValue = false;

  private SankeyControlViewModel _Parent;

  public event PropertyChangedEventHandler PropertyChanged;

  protected void OnPropertyChanged(string propertyName)
  {
    // The null-conditional call skips raising the event when nothing has subscribed, as during
    // construction.
    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  }

  public ISession Session
  {
    get
    {
      return _Session;
    }
    set
    {
      var hasChanged = !ReferenceEquals(_Session, value);
      _Session = value;
      if (hasChanged)
      {
        OnPropertyChanged("Session");
      }
    }
  }

  internal ViewModelBase()
  {
  }

  internal ViewModelBase(SankeyControlViewModel parent) : this()
  {
    Parent = parent;
  }

  public ViewModelBase(ISession session, SankeyControlViewModel parent) : this(parent)
  {
    Session = session;
  }

  public SankeyControlViewModel Parent
  {
    get
    {
      return _Parent;
    }
    set
    {
      var hasChanged = !ReferenceEquals(_Parent, value);
      _Parent = value;
      if (hasChanged)
      {
        OnPropertyChanged("Parent");
      }
    }
  }

  protected virtual void Dispose(bool disposing)
  {
    if (!DisposedValue)
    {
      DisposedValue = true;
    }
  }

  public void Dispose()
  {
    Dispose(true);
  }
}
