/*
 * Extends the inherited workspace name constants with names for this module's own workspaces; each
 * value is spelled exactly like its constant's identifier.
 */
namespace Jalvanor.SRM3006.Database.Constants {
   public class WorkspaceNames : Jalvanor.SRM3006.Infrastructure.Interface.Constants.WorkspaceNames {
      /// <summary>
      /// Because these are const, their values are compiled into any assembly that uses them, so
      /// changing a value means rebuilding those users too.
      /// </summary>
      public const string DatabaseWorkspace = "DatabaseWorkspace";
      public const string DatabaseDockingWorkspace = "DatabaseDockingWorkspace";

      public const string DataViewOptionsMainWorkspace = "DataViewOptionsMainWorkspace";
      public const string DataEvaluationMainWorkspace = "DataEvaluationMainWorkspace";
      public const string DeviceMemoryWorkspace = "DeviceMemoryWorkspace";
      public const string GeneralInfoMainWorkspace = "GeneralInfoMainWorkspace";
      public const string DataInfoMainWorkspace = "DataInfoMainWorkspace";
      public const string MainDatabaseDetailWorkspace = "MainDatabaseDetailWorkspace";
      public const string MainDatabaseWorkspace = "MainDatabaseWorkspace";
      public const string RegistersWorkspace = "RegistersWorkspace";
      public const string DataSetDisplayWorkspace = "DataSetDisplayWorkspace";
   }
}
