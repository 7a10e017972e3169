/*
 * Presenter that shows the object model's screenshot image in its view when the measurement frame
 * holds a dataset screenshot. It fetches IObjectModelService from the work item's services on
 * every call instead of holding it from construction. The service is read once when the view
 * becomes ready and again on each ObjectModelNotification event. A DatasetChanged notification
 * either shows the screenshot, if the dataset data is valid, or fires the global
 * ClearDatabaseCenterView topic.
 */
using System;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;


namespace Jalvanor.SRM3006.Database
{
    public class ScreenshotViewPresenter : Presenter<IScreenshotView>
    {
        IObjectModelService _objectModelInstance;
        


        /// <summary>
        /// The handler runs on the UI thread and acts only on DatasetChanged. Any exception inside
        /// it is caught and discarded, so a failing lookup leaves the view as it was.
        /// </summary>
        [EventSubscription("ObjectModelNotification", ThreadOption.UserInterface)]
        public void ShowDeviceMemoryDataset(object sender, EventArgsObjectModel e)
        {
            try
            {
                _objectModelInstance = WorkItem.Services.Get<IObjectModelService>();

                Notifications notification = e.Notification;
                switch (notification)
                {
                    // DatasetChanged denotes the change between real-time to database and VICE VERSA!!!
                    case Notifications.DatasetChanged:
                        if (_objectModelInstance.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetScreenshot)
                        {
                            if (_objectModelInstance.Dataset.IsDatasetDataValid) 
                            {
                                View.SetScreenshot(_objectModelInstance.Screenshot.ScreenshotImage);
                            }
                            else 
                            {
                                // Fired with empty event data at global scope, so subscribers
                                // outside this work item receive it too.
                                WorkItem.EventTopics["ClearDatabaseCenterView"].Fire(this, new EventArgs(), WorkItem, PublicationScope.Global);
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike the event handler, this method does not check dataset validity and does not catch
        /// exceptions.
        /// </summary>
        public void SetScreenshot()
        {
            _objectModelInstance = WorkItem.Services.Get<IObjectModelService>();
            if (_objectModelInstance.MeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetScreenshot)
            {
                View.SetScreenshot(_objectModelInstance.Screenshot.ScreenshotImage);
            }
        }

        /// <summary>
        /// Set the default view (the screenshot of the device or database reactangle)
        /// as soon as the view is ready and the mode is not realtime
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            SetScreenshot();
        }

        /// <summary>
        /// Closes the view through the base presenter's CloseView.
        /// </summary>
        public void OnCloseView()
        {
            base.CloseView();
        }

    }
}
