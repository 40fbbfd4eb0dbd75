/*
 * Loads the stored user's alert subscriptions and switches the alert screen between its login,
 * empty and populated layouts. CheckForAlerts fetches the list and its count, and ReturnAlerts
 * then picks the layout from them. CheckIfAlertsAreSynched reports once when a screen previously
 * found empty later counts more than one alert.
 */
using Android.Content;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using System.Collections.Generic;

namespace beldaza.presenters
{
    public class AlertPresenter
    {
        Interfaces.IAlert m_alert;
        AlertController m_alertController;
        List<SubscriptionResponse> m_listItems;
        /// <summary>
        /// Starts true. ReturnAlerts clears it on an empty list, and CheckIfAlertsAreSynched sets
        /// it again when it reports.
        /// </summary>
        bool m_alertsSynched;
        int m_numberOfAlerts;
        DataAccess.Controllers.DBUserController userController;
        DataAccess.User currentUser;

        public AlertPresenter(Interfaces.IAlert alert)
        {
            m_alert = alert;
            m_alertController = new AlertController();
            m_alertsSynched = true;
            userController = new DataAccess.Controllers.DBUserController();
            // The user is read here and again on every CheckForAlerts, so a login made later is
            // picked up.
            currentUser = userController.RetrieveUserTable();
        }

        /// <summary>
        /// CheckForAlerts must run first. With no user the login prompt is shown and null is
        /// returned; an empty list returns null and marks the alerts unsynched.
        /// </summary>
        public List<SubscriptionResponse> ReturnAlerts()
        {
            if (currentUser == null)
            {
                m_alert.LoginVisible = true;
                return null;
            }
            if (m_listItems.Count == 0)
            {
                m_alert.PopulatedLayoutVisible = false;
                m_alert.EmptyLayoutVisible = true;
                m_alertsSynched = false;
                return null;
            }
            else
            {
                m_alert.PopulatedLayoutVisible = true;
                m_alert.EmptyLayoutVisible = false;
                return m_listItems;
            }
        }

        public void CheckForAlerts()
        {
            currentUser = userController.RetrieveUserTable();
            if (currentUser != null)
            {
                m_listItems = m_alertController.GetSubscriptionsByEmail(currentUser.Email);
                // The count is kept apart from the list, for use by CheckIfAlertsAreSynched.
                m_numberOfAlerts = m_listItems.Count;
            }
        }

        public bool CheckIfAlertsAreSynched()
        {
            // Example: ReturnAlerts saw an empty list, and a later CheckForAlerts counts 3. This
            // returns true once, then false. With exactly one alert it returns false.
            if (!m_alertsSynched && m_numberOfAlerts > 1)
            {
                m_alertsSynched = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool UnsubscribeFromAlert(SubscriptionResponse selectedAlert)
        {
            // Only the subscription's Identifier is sent, and the controller's result is returned.
            return m_alertController.Unsubscribe(selectedAlert.Identifier);
        }
    }
}
