/*
 * Common shape of a stored dataset: its header, version id, dataset info and a flag telling
 * whether its data is valid.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDataset
  {
    IDatasetHeader DatasetHeader { get; }

    IVersionId VersionID { get; }

    IDatasetInfo DatasetInfo { get; }

    bool IsDatasetDataValid { get; }
  }
}
