/*
 * Turns trusted-device outcomes into service results. Fetching devices is mapped from a list of
 * TrustedDevice or from an exception, and removing a device is mapped from the raw HTTP response
 * or from an exception.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Bellalin.Mobile.Models.TrustDevice;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;

namespace Bellalin.Mobile.Services.Authentication.TrustDevice.Converter
{
    public interface IMfaTrustedDeviceResponseCoordinator
    {
        ServiceResult<GetTrustedDeviceServiceResult> ConvertGetTrustedDevice(List<TrustedDevice> trustedDevices);

        ServiceResult<GetTrustedDeviceServiceResult> ConvertGetTrustedDevice(Exception ex);

        ServiceResult<RemoveTrustedDeviceServiceResult> ConvertRemoveTrustedDevice(HttpResponseMessage response);

        ServiceResult<RemoveTrustedDeviceServiceResult> ConvertRemoveTrustedDevice(Exception ex);
    }
}
