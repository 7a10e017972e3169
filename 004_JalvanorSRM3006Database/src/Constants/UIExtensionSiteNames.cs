namespace Jalvanor.SRM3006.Database.Constants {
   /// <summary>
   /// Names of constants used to identify regions that the main window 
   /// manages.
   /// </summary>
   public class UIExtensionSiteNames : Jalvanor.SRM3006.Infrastructure.Interface.Constants.UIExtensionSiteNames {
   }
}
