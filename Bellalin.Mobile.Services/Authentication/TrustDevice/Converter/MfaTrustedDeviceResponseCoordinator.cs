/*
 * Routes trusted-device outcomes to one of two injected result factories. List replies and their
 * exceptions go to the get factory, and raw HTTP replies and their exceptions go to the remove
 * factory. Each method is a one-line delegation, so all conversion logic, including error mapping,
 * lives in the injected factories. TrustedDeviceService calls the exception overloads from its
 * catch blocks and from its retry callback.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Bellalin.Mobile.Models.TrustDevice;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Converter
{
    public class MfaTrustedDeviceResponseCoordinator : IMfaTrustedDeviceResponseCoordinator
    {
        /// <summary>
        /// Get-device factory. TrustedDeviceService also reaches its exception overload on every
        /// failed listing attempt, only to read an error tag for diagnostics.
        /// </summary>
        private readonly IRestServiceResultFactory<List<TrustedDevice>, GetTrustedDeviceServiceResult> _getTrustedDeviceServiceResultFactory;
        /// <summary>
        /// Remove-device factory, fed the unprocessed HTTP reply because the service passes the
        /// delete reply straight through without deserializing a body.
        /// </summary>
        private readonly IRestServiceResultFactory<HttpResponseMessage, RemoveTrustedDeviceServiceResult> _removeTrustedDeviceServiceResultFactory;

        /*--------------------------------------------------------------------------------------------------*/
        public MfaTrustedDeviceResponseCoordinator(
            IRestServiceResultFactory<List<TrustedDevice>,GetTrustedDeviceServiceResult> getTrustedDeviceServiceResultFactory,
            IRestServiceResultFactory<HttpResponseMessage, RemoveTrustedDeviceServiceResult> removeTrustedDeviceServiceResultFactory)
        {
            _getTrustedDeviceServiceResultFactory = getTrustedDeviceServiceResultFactory;
            _removeTrustedDeviceServiceResultFactory = removeTrustedDeviceServiceResultFactory;
        }
        /*--------------------------------------------------------------------------------------------------*/

        public ServiceResult<GetTrustedDeviceServiceResult> ConvertGetTrustedDevice(List<TrustedDevice> trustedDevices)
        {
            return _getTrustedDeviceServiceResultFactory.Convert(trustedDevices);
        }

        /*--------------------------------------------------------------------------------------------------*/

        public ServiceResult<GetTrustedDeviceServiceResult> ConvertGetTrustedDevice(Exception ex)
        {
            return _getTrustedDeviceServiceResultFactory.Convert(ex);
        }
        /*--------------------------------------------------------------------------------------------------*/

        public ServiceResult<RemoveTrustedDeviceServiceResult> ConvertRemoveTrustedDevice(HttpResponseMessage response)
        {
            // The reply is handed over while still open, and TrustedDeviceService disposes it
            // after this returns. The factory therefore must not keep it for later use.
            return _removeTrustedDeviceServiceResultFactory.Convert(response);
        }
        /*--------------------------------------------------------------------------------------------------*/

        public ServiceResult<RemoveTrustedDeviceServiceResult> ConvertRemoveTrustedDevice(Exception ex)
        {
            return _removeTrustedDeviceServiceResultFactory.Convert(ex);
        }
    }
}
