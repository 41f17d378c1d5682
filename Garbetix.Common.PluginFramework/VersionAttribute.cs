/*
 * Attribute that gives a plugin type its IVersion by wrapping another instance and forwarding
 * every member and event subscription to it. The string constructor wraps a BasicVersion, which
 * never checks for updates. The Type constructor builds the named IVersion, such as an
 * AbstractVersion subclass, so the plugin can fetch and open updates.
 */
namespace Garbetix.Common.PluginFramework
{
   public class VersionAttribute : System.Attribute,IVersion
    {
       IVersion _version = null ;
       public System.Version Version 
       {
           get 
           {
               // When the Type constructor's type is not an IVersion, the as cast leaves _version
               // null and this throws; only IsVersionable checks for that.
               return _version.Version;
           }
       }
       public bool IsVersionable
       {
           get
           {
               return _version!=null&&_version.IsVersionable  ;
           }
       }
       public VersionAttribute(string version)
       {
            _version  = new BasicVersion(version); 
       }
       public VersionAttribute(System.Type type,params object[] args)
       {
           // args is null only when null is passed explicitly; no extra arguments give an empty
           // array, which still picks the parameterless constructor.
           if(args==null)
           {
               _version= System.Activator.CreateInstance(type) as IVersion;
           }
           else
           {
               _version = System.Activator.CreateInstance(type,args) as IVersion;
           }
       }
       public string Description
       {
           get 
           {
               return _version.Description;
           }
       }
       public void GetLatestVersionAsync()
       {
           _version.GetLatestVersionAsync();
       }
       public event System.EventHandler<PluginVersionEventArgs> GetLatestVersionCompleted
       {
           add
           {
               // Handlers are attached to the wrapped object, so it raises them with itself, not
               // this attribute, as sender.
               _version.GetLatestVersionCompleted+=value;
           }
           remove 
           {
               _version.GetLatestVersionCompleted-=value;
           }
       }
       public void UpdateAsync()
       {
           _version.UpdateAsync();
       }
       public event System.EventHandler<UpdateEventArgs> UpdateCompleted
       { 
           add 
           {
               _version.UpdateCompleted+=value;
           }
           remove 
           {
               _version.UpdateCompleted-=value;
           }
       }
    }
}
