/*
 * Tests the API helpers through their static methods. It checks authorization headers and licences
 * against their error codes, and splits a number from its unit. It also builds a search filter
 * from SearchField rows, then compiles that filter and runs it over an in-memory asset list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using Selmetra.Calibration.Api;
using Selmetra.Calibration.Api.Helpers;
using Selmetra.Calibration.Api.Models.Views;
using Xunit;

namespace Metcal.Tests
{
    public class ApiHelperTests
    {
        /// <summary>
        /// Each row gives the serial, the Authorization header, the expected code and the expected
        /// result. A null serial gives E103. A missing header, a Bearer scheme or another serial
        /// each give E101. The last row passes with "sn-1" against "SN-1", so the serial is matched
        /// without regard to case.
        /// </summary>
        [Theory]
        [InlineData(null, "Basic SN-1", ErrorCode.E103, false)]
        [InlineData("SN-1", null, ErrorCode.E101, false)]
        [InlineData("SN-1", "Bearer SN-1", ErrorCode.E101, false)]
        [InlineData("SN-1", "Basic SN-2", ErrorCode.E101, false)]
        [InlineData("SN-1", "Basic sn-1", ErrorCode.NONE, true)]
        public void ValidateAuthorizationToken(string serial, string header, ErrorCode expectedCode, bool expected)
        {
            var request = new HttpRequestMessage();
            // When the header is null it is left off entirely, so that row tests a request with no
            // Authorization header rather than an empty one.
            if (header != null)
                request.Headers.TryAddWithoutValidation("Authorization", header);

            Assert.Equal(expected, AuthorizationHelper.ValidateAuthorizationToken(request.Headers, serial, out ErrorCode code, out _));
            Assert.Equal(expectedCode, code);
        }

        [Fact]
        public void ValidateLicenses()
        {
            // A null date gives E107 and yesterday gives E108. A false second argument gives E109
            // even with a date 30 days ahead. Today itself still passes, and so does
            // DateTime.MinValue.
            Assert.False(LicensingHelper.ValidateLicenses(null, true, out ErrorCode code, out _));
            Assert.Equal(ErrorCode.E107, code);
            Assert.False(LicensingHelper.ValidateLicenses(DateTime.Today.AddDays(-1), true, out code, out _));
            Assert.Equal(ErrorCode.E108, code);
            Assert.False(LicensingHelper.ValidateLicenses(DateTime.Today.AddDays(30), false, out code, out _));
            Assert.Equal(ErrorCode.E109, code);
            Assert.True(LicensingHelper.ValidateLicenses(DateTime.MinValue, true, out code, out _));
            Assert.True(LicensingHelper.ValidateLicenses(DateTime.Today, true, out code, out _));
        }

        [Fact]
        public void UnitHelper_SplitsValueAndUnit()
        {
            // Outer spaces and the doubled inner space are dropped, so " 10.5  mV " splits into
            // "10.5" and "mV". With no unit, ParseUnit gives an empty string, and RemoveUnit(null)
            // gives an empty string rather than throwing.
            Assert.Equal("mV", UnitHelper.ParseUnit(" 10.5  mV "));
            Assert.Equal("10.5", UnitHelper.RemoveUnit(" 10.5  mV "));
            Assert.Equal("", UnitHelper.ParseUnit("10.5"));
            Assert.Equal("10.5", UnitHelper.RemoveUnit(" 10.5 "));
            Assert.Equal("", UnitHelper.RemoveUnit(null));
        }

        [Fact]
        public void SearchHelper_FilterSelectsMatchingAssets()
        {
            var assets = new List<vw_AssetsWithEx>
            {
                new vw_AssetsWithEx { cID = "DMM-001", cStatus = "Active", tPurchaseDate = new DateTime(2024, 3, 1) },
                new vw_AssetsWithEx { cID = "DMM-002", cStatus = "Retired", tPurchaseDate = new DateTime(2024, 3, 1) },
                new vw_AssetsWithEx { cID = "DMM-003", cStatus = "Active", tPurchaseDate = new DateTime(2025, 3, 1) },
                new vw_AssetsWithEx { cID = "OSC-001", cStatus = "Active", tPurchaseDate = new DateTime(2024, 3, 1) },
            };
            // All three fields must hold for an asset to pass. DMM-002 fails on its status,
            // DMM-003 on its 2025 date outside 20240101 to 20241231 (yyyyMMdd), and OSC-001 on its
            // prefix, which leaves only DMM-001.
            var fields = new List<SearchField>
            {
                new SearchField { Field = "cID", Operator = OperatorEnum.StartsWith, Value1 = "DMM" },
                new SearchField { Field = "cStatus", Operator = OperatorEnum.NotEqual, Value1 = "Retired" },
                new SearchField { Field = "tPurchaseDate", Operator = OperatorEnum.Between, Value1 = "20240101", Value2 = "20241231" },
            };

            // GetLambdaExpression returns an untyped expression, so it is cast to the typed filter
            // and compiled to run over the list with LINQ to Objects.
            var filter = (Expression<Func<vw_AssetsWithEx, bool>>)SearchHelper.GetLambdaExpression(fields, typeof(vw_AssetsWithEx));

            Assert.Equal(new[] { "DMM-001" }, assets.Where(filter.Compile()).Select(a => a.cID));
        }

        [Fact]
        public void SearchHelper_RejectsUnsupportedFieldsAndValues()
        {
            // ArgumentException is expected in three cases: for the field nAssetUID, for a date
            // written as 2024-01-01 instead of yyyyMMdd, and for an empty field list with
            // typeof(string).
            Assert.Throws<ArgumentException>(() => SearchHelper.GetLambdaExpression(
                new List<SearchField> { new SearchField { Field = "nAssetUID", Operator = OperatorEnum.Equal, Value1 = "x" } }, typeof(vw_AssetsWithEx)));
            Assert.Throws<ArgumentException>(() => SearchHelper.GetLambdaExpression(
                new List<SearchField> { new SearchField { Field = "tPurchaseDate", Operator = OperatorEnum.Equal, Value1 = "2024-01-01" } }, typeof(vw_AssetsWithEx)));
            Assert.Throws<ArgumentException>(() => SearchHelper.GetLambdaExpression(
                new List<SearchField>(), typeof(string)));
        }
    }
}
