/*
 * Parses and validates text fields, checks and remaps the standards a procedure needs, reads
 * command-line switches, and wraps serial-port control. The edit_* parsers take a char pointer by
 * reference and move it forward only when the input is accepted, so a caller can try several edits
 * at the same place in order. The ckreq_* routines fill a gpct from a pct through addpri/addsec
 * and look up what is available through havepri; when a primary is missing they swap it for an
 * alternate or a lower attribute. cmd stores what it parses in Metcal.Cmd and the bvcu bit field,
 * which the cmd_* accessors read back. The comm_* wrappers check demo_mode first, and comm_conf
 * closes the port before it writes new settings.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Selmetra.Calibration.Metcal.Configuration;
using Selmetra.Calibration.Metcal.Helpers;
using Selmetra.Communications.Helpers;
using Selmetra.Communications.Interfaces;
using Selmetra.Communications.Settings;

partial class Module1
{
    // **
    // **  EDIT: decimal, keys
    // **  returns non-zero if a numeric value was read
    // **      and if value is within range
    // **  'lb, ub' lower/upper bounds
    // **

    internal static unsafe int edit_decimal_keys(sbyte** ptr, int lb, int ub)
    {
        // Reads an unsigned decimal number at *ptr and returns 1 only if it is accepted. On
        // success *ptr moves past the digits and any trailing blanks; on failure *ptr is left
        // unchanged. A value is accepted when it lies in [lb, ub], has at least one digit and has
        // no more digits than ndig(ub) allows. Example: with "  42 ;", lb 1 and ub 99, val is 42
        // from two digits, and if ndig(99) is at least 2, *ptr ends at ';'.
        int rtn = 0;
        sbyte* cp = null;
        int val = 0;
        sbyte* p = null;

        p = *ptr;

        while (*p == ' ' || *p == '\t')
        {
            p++;
        }
        // cp marks the first digit, so p - cp is the number of digits consumed. A leading sign or
        // any other non-digit gives a count of 0.
        cp = p;
        val = 0;

        // Casting to uint turns negative sbyte values (bytes 0x80 and up) into large numbers, so
        // those bytes stop the loop before isdigit sees them. The terminating zero byte also stops
        // it.
        while ((uint)(*p) < 128 && isdigit(*p) != 0)
        {
            val = (val * 10) + (*p - (int)'0');

            p++;
        }

        // An input with no digits leaves val at 0, which would pass the range test when lb is 0.
        // The p - cp >= 1 test is what rejects that case.
        if (val >= lb &&
            val <= ub &&
            p - cp >= 1 &&
            p - cp <= ndig(ub))
        {
            // Trailing blanks are consumed only on success, so the next edit starts at the next
            // token.
            while (*p == ' ' || *p == '\t')
            {
                p++;
            }

            *ptr = p;

            rtn = 1;
        }

        return rtn;
    }////edit_decimal_keys

    // **
    // **  EDIT: integer, keys
    // **

    internal static unsafe int edit_integer_keys(sbyte** ptr, int lb, int ub)
    {
        // Works the same way as edit_decimal_keys: blanks are skipped, digits are accumulated, and
        // *ptr moves only on acceptance. The digit-count limit comes from ndigl(ub) instead of
        // ndig(ub).
        int rtn = 0;
        sbyte* cp = null;
        int val = 0;
        sbyte* p = null;

        p = *ptr;

        while (*p == ' ' || *p == '\t')
        {
            p++;
        }

        cp = p;
        val = 0;

        while ((uint)(*p) < 128 && isdigit(*p) != 0)
        {
            val = (val * 10) + (*p - (int)'0');
            p++;
        }

        if (val >= lb &&
            val <= ub &&
            p - cp >= 1 &&
            p - cp <= ndigl(ub))
        {

            while (*p == ' ' || *p == '\t')
            {
                p++;
            }

            *ptr = p;

            rtn = 1;
        }

        return rtn;
    }////edit_integer_keys


    // **
    // **  EDIT: fixed string, keys
    // **  checks that the input starts with a fixed string
    // **


    internal static unsafe int edit_fixed_keys(sbyte** ptr, sbyte* s)
    {
        // Matches s as a literal prefix at *ptr by comparing strlen(s) characters with eqn. On a
        // match *ptr moves forward by exactly that length and 1 is returned. No blanks are skipped
        // before or after, so the caller must handle whitespace. Without a match the result is 0
        // and *ptr is unchanged.
        int rtn = 0;
        sbyte* p = null;
        int ns = 0;

        ns = (int)strlen(s);
        p = *ptr;

        if (eqn(p, s, ns) != 0)
        {
            p += ns;
            *ptr = p;
            rtn = 1;
        }

        return rtn;
    }////edit_fixed_keys



    // **
    // **  CHECK REQUIREMENT: calibrator in calibration
    // **  'itype' is device type of uut - for set_incal password
    // **  'abort' out parameter ( 1=abort, 0=no abort )
    // **  'incal' out parameter to indicate the in_cal status
    // **

    internal static unsafe int check_asset(sbyte* name, sbyte* asset, int itype, int* abort, int* incal)
    {

        // If the asset is missing, the value returned by errp(2550) becomes the result. If it
        // exists, db_asset_incal fills *incal, and a nonzero return from it sets the result to 1
        // before choosing one of three outcomes. *abort is written only in the in-cal and required
        // branches or by set_incal. It is left untouched when the asset is missing or
        // db_asset_incal returns 0, so callers should initialise it.
        MCLogger.Log("check_asset()", LogVerbosity.Debug);


        int rtn = 0;

        int cc = 0;

        if (!db_assetExists(asset))
        {
            rtn = errp(2550, name, asset);
        }
        else
        {
            cc = db_asset_incal(asset, incal);
            if (cc != 0)
            {
                rtn = 1;

                if (*incal != 0)
                {

                    *abort = 0;         // in calibration

                }
                else if (MetcalConfigurationManager.Instance.InCalibrationRequired)
                {
                    *abort = 1;      // in calibration required
                    // The required branch keeps the result at 1 but sets *abort to 1 and reports
                    // 2551. Callers must check *abort and not rely on the return value alone.
                    errp(2551, name, asset);
                }
                else
                {
                    // When in-cal status is not required, set_incal gets a chance to settle the
                    // asset, using itype. If it fails the result drops to 0, and *abort is
                    // whatever set_incal wrote.
                    cc = set_incal(name, asset, itype, abort);
                    if (cc == 0)
                    {
                        rtn = 0;
                    }
                }
            }
        }

        return rtn;
    }////check_asset

    internal static int ckreq_4950_2w_lead()
    {
        // Turns the shared flag need_4950_2w_lead into 1 or 0.
        return need_4950_2w_lead ? 1 : 0;
    }////ckreq_4950_2w_lead


    // **  returns non-zero if success
    // **  PRIMARY / OPTION check and add
    // **  a main obj - then all the options

    internal static unsafe int ckreq_add_gpct(pct* pct, pct* gpct)
    {
        // Copies each primary, then that primary's options, and after all of them the user
        // standards, into gpct. The first failed add returns 0 at once; entries already added stay
        // in gpct.
        MCLogger.Log("ckreq_add_gpct()", LogVerbosity.Debug);


        int rtn = 1;

        int ii = 0;
        int jj = 0;


        ushort meas_name = 0;

        // ** All primaries and their options get copied
        // ** into gpct.
        // **
        // ** This way we can BAIL-OUT very early in the procedure
        // ** if the minimum (primary) standards are not available.

        for (ii = 0; ii < pct->nprim; ii++)
        {

            if (addpri(gpct, pct->prim[ii].dvc_code, pct->prim[ii].speed) == 0)
            {
                rtn = 0;
                return rtn;
            }


            // At most 8 options are read per primary. The first zero dvc_code ends the list, and
            // entries after it are never read. The assignment inside the condition stores the code
            // in meas_name for addsec.
            for (jj = 0; jj < 8 && (meas_name = pct->prim[ii].ops[jj].dvc_code) != 0; jj++)
            {

                if (addsec(
                    gpct,
                    pct->prim[ii].dvc_code, meas_name,
                    pct->prim[ii].ops[jj].attr,
                    pct->prim[ii].ops[jj].speed) == 0)
                {
                    rtn = 0;
                    return rtn;
                }

            }
        }



        // ** special user standards

        for (ii = 0; ii < pct->nups; ii++)
        {
            // User standards are added by device_uid only after every primary and option has been
            // added.
            if (!AddUserPrimaryStandard(gpct, pct->ups[ii].device_uid))
            {
                rtn = 0;
                return rtn;
            }
        }


        return rtn;
    }////ckreq_add_gpct


    // **
    // **  Remaps a primary device which does not
    // **    have an available standard for mapping.
    // **


    internal static unsafe void ckreq_Datron_4_remap(ushort* ptr_pri, ushort attr)
    {
        // Leaves *ptr_pri alone when that primary is available. Otherwise it walks a fixed,
        // ordered list of alternates for that code and takes the first one havepri reports
        // available with the caller's attr. Codes with an empty case, or with no case at all,
        // leave ii at 0, so *ptr_pri stays unchanged.
        MCLogger.Log("ckreq_Datron_4_remap()", LogVerbosity.Debug);


        ushort ii = 0;

        ushort val = *ptr_pri;




        // The original device is checked with attr 0, while every alternate is checked with the
        // caller's attr.
        if (havepri(val, 0) != 0)
        {
            return;
        }


        // Example: val 81, with 101 unavailable and 71 available, gives ii 71; 97, 106 and 99 are
        // never checked.
        switch (val)
        {

            case 70:

                if (havepri(104, attr) != 0)
                {
                    ii = 104;
                }

                break;


            case 71:

                if (havepri(99, attr) != 0)
                {
                    ii = 99;
                }

                break;


            case 72:

                break;

            case 73:

                break;

            case 74:

                break;

            case 75:

                break;

            case 76:

                break;

            case 77:

                break;

            case 78:

                break;

            case 79:

                break;


            case 80:


                if (havepri(105, attr) != 0)
                {
                    ii = 105;
                }

                break;


            case 81:


                if (havepri(101, attr) != 0)
                {
                    ii = 101;
                }
                else if (havepri(71, attr) != 0)
                {
                    ii = 71;
                }
                else if (havepri(97, attr) != 0)
                {
                    ii = 97;
                }
                else if (havepri(106, attr) != 0)
                {
                    ii = 106;
                }
                else if (havepri(99, attr) != 0)
                {
                    ii = 99;
                }

                break;


            case 82:

                break;


            case 97:


                if (havepri(106, attr) != 0)
                {
                    ii = 106;
                }
                else if (havepri(99, attr) != 0)
                {
                    ii = 99;
                }
                else if (havepri(101, attr) != 0)
                {
                    ii = 101;
                }
                else if (havepri(71, attr) != 0)
                {
                    ii = 71;
                }

                break;


            case 98:


                if (havepri(97, attr) != 0)
                {
                    ii = 97;
                }
                else if (havepri(106, attr) != 0)
                {
                    ii = 106;
                }
                else if (havepri(99, attr) != 0)
                {
                    ii = 99;
                }
                else if (havepri(100, attr) != 0)
                {
                    ii = 100;
                }
                else if (havepri(81, attr) != 0)
                {
                    ii = 81;
                }
                else if (havepri(101, attr) != 0)
                {
                    ii = 101;
                }
                else if (havepri(71, attr) != 0)
                {
                    ii = 71;
                }

                break;



            case 99:


                if (havepri(71, attr) != 0)
                {
                    ii = 71;
                }

                break;



            case 100:


                if (havepri(81, attr) != 0)
                {
                    ii = 81;
                }
                else if (havepri(101, attr) != 0)
                {
                    ii = 101;
                }
                else if (havepri(71, attr) != 0)
                {
                    ii = 71;
                }
                else if (havepri(97, attr) != 0)
                {
                    ii = 97;
                }
                else if (havepri(106, attr) != 0)
                {
                    ii = 106;
                }
                else if (havepri(99, attr) != 0)
                {
                    ii = 99;
                }

                break;


            case 101:


                if (havepri(71, attr) != 0)
                {
                    ii = 71;
                }
                else if (havepri(99, attr) != 0)
                {
                    ii = 99;
                }

                break;


            case 102:

                break;

            case 103:

                break;

            case 104:

                break;

            case 105:

                break;


            case 106:


                if (havepri(101, attr) != 0)
                {
                    ii = 101;
                }
                else if (havepri(71, attr) != 0)
                {
                    ii = 71;
                }
                else if (havepri(99, attr) != 0)
                {
                    ii = 99;
                }


                break;

        }////switch( OM )





        // An ii of 0 means no alternate was found. dev_sub gets both the old and the new code
        // before *ptr_pri is overwritten.
        if (ii != 0)
        {

            dev_sub(val, ii);
            *ptr_pri = ii;
        }


    }////ckreq_Datron_4_remap






    // **
    // **  REMAP 5310x/5313x down to lower-grade
    // **      used for 5313x/5310x relay
    // **  input 3: Equipment mapping
    // **


    internal static unsafe int ckreq_Remap5313Xinput3(pct* gpct, int index, ushort deviceCode)
    {
        // Reads the attribute bits of gpct entry index and asks havepri whether deviceCode is
        // available at attrs 2, 4 and 8 (L, K, H). Each requested bit from 16 to 256 is given to
        // the first listed source that can cover it, or is recorded in revAttr. If any bit is
        // unmet, each one is reported and 0 is returned with nothing added. Otherwise deviceCode
        // is added once with a single attr.
        MCLogger.Log("ckreq_Remap5313Xinput3()", LogVerbosity.Debug);


        int result = 0;

        ushort revAttr = 0;

        // The attribute is read from raw bytes at 2 + index * 54 + 4 from gpct; for example, index
        // 3 reads the ushort at byte 168.
        ushort attr = *(ushort*)((byte*)gpct + 2 + index * 54 + 4);

        bool have_5500A = false;
        bool have_5522A = false;
        bool have_5730A = false;

        int L = 0;
        int H = 0;
        int K = 0;

        // The attr value used to query each source is the same value later passed to addpri when
        // that source wins: 2 for have_5500A, 4 for have_5522A, 8 for have_5730A.
        L = havepri(deviceCode, 2);
        K = havepri(deviceCode, 4);
        H = havepri(deviceCode, 8);


        // ** cannot remap it 
        if ((attr & 16) != 0)
        {
            // A request with both bit 16 and bit 128 is rejected up front: errp(5949) is called
            // and its value returned, with no per-bit reports.
            if ((attr & 128) != 0 ||
            (attr & 128) != 0)
            {
                result = errp(5949);
                return result;
            }
        }

        have_5500A = false;
        have_5522A = false;
        have_5730A = false;



        revAttr = 0;




        // ** DCV LOW

        if ((attr & 16) != 0)
        {

            // Bit 16 can be covered only by L. Bit 32 and bit 64 try L, K, H in that order.
            if (L != 0)
            {
                have_5500A = true;
            }
            else
            {
                revAttr |= 16;
            }
        }


        // ** DCV HIGH

        if ((attr & 32) != 0)
        {

            if (L != 0)
            {
                have_5500A = true;
            }
            else if (K != 0)
            {
                have_5522A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 32;
            }
        }



        // ** ACV LOW

        if ((attr & 64) != 0)
        {

            if (L != 0)
            {

                have_5500A = true;
            }
            else if (K != 0)
            {
                have_5522A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 64;
            }
        }


        // ** ACV HIGH

        if ((attr & 128) != 0)
        {

            // Bit 128 cannot use L, only K or H.
            if (K != 0)
            {

                have_5522A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 128;
            }
        }




        // ** ACA LOW

        if ((attr & 256) != 0)
        {

            // Bit 256 can be covered only by H.
            if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 256;
            }
        }


        // Every unmet bit gets its own message, not just the first, and then 0 is returned.
        if (revAttr != 0)         // can't remap it
        {
            if ((revAttr & 16) != 0)
            {
                errp(5944);
            }

            if ((revAttr & 32) != 0)
            {
                errp(5945);
            }

            if ((revAttr & 64) != 0)
            {
                errp(5946);
            }

            if ((revAttr & 128) != 0)
            {
                errp(5947);
            }

            if ((revAttr & 256) != 0)
            {
                errp(5948);
            }

            result = 0;
        }
        else
        {
            // When bits were covered by different sources, the first flag set in this order wins.
            // Example: attr 32|256 with L and H available sets have_5500A and have_5730A, so attr
            // becomes 0x02. If attr has none of the bits 16 to 256, no flag is set and attr
            // reaches addpri unchanged.
            if (have_5500A)
            {
                attr = 0x02;
            }
            else if (have_5522A)
            {
                attr = 0x04;
            }
            else if (have_5730A)
            {
                attr = 0x08;
            }

            // The result is 1 or 0 depending only on whether addpri succeeds.
            if (addpri(gpct, deviceCode, attr) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
        }

        return result;


    }//// ckreq_Remap5313Xinput3


    // **
    // **  REMAP 5313x down to lower-grade
    // **  input 2: RTD mapping also DCV
    // **



    internal static unsafe int ckreq_Remap53181input2(pct* gpct, int index)
    {
        // Uses the same scheme as ckreq_Remap5313Xinput3, but for fixed device 171 with four
        // availability levels: attrs 1, 2, 4, 8 give L, M, K, H. The flag order and the attrs
        // written (0x01, 0x02, 0x04, 0x08) match those levels one to one. Unmet bits report 5988
        // to 5992; the up-front rejection reports 5993.
        MCLogger.Log("ckreq_Remap53181input2()", LogVerbosity.Debug);


        int result = 0;

        ushort revAttr = 0;

        ushort attr = *(ushort*)((byte*)gpct + 2 + index * 54 + 4);

        bool have_5500A = false;
        bool have_5522A = false;
        bool have_5752A = false;
        bool have_5730A = false;

        int L = 0;
        int H = 0;
        int M = 0;
        int K = 0;



        L = havepri(171, 1);
        M = havepri(171, 2);
        K = havepri(171, 4);
        H = havepri(171, 8);


        // ** cannot remap it

        if ((attr & 16) != 0)
        {
            // As in the 5313x path, bit 16 together with bit 128 is rejected before any per-bit
            // work.
            if ((attr & 128) != 0 ||
            (attr & 128) != 0)
            {
                result = errp(5993);
                return result;
            }

        }

        have_5500A = false;
        have_5522A = false;
        have_5752A = false;
        have_5730A = false;



        revAttr = 0;




        // ** 0.4000 V

        if ((attr & 16) != 0)
        {

            // Coverage per bit: 16 by L or M; 32 by L, M, K or H; 64 by M, K or H; 128 by K or H;
            // 256 only by H.
            if (L != 0)
            {
                have_5500A = true;
            }
            else if (M != 0)
            {
                have_5522A = true;
            }
            else
            {
                revAttr |= 16;
            }
        }


        // ** 4.0000 V

        if ((attr & 32) != 0)
        {

            if (L != 0)
            {
                have_5500A = true;
            }
            else if (M != 0)
            {
                have_5522A = true;
            }
            else if (K != 0)
            {
                have_5752A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 32;
            }
        }



        // ** 40.000 V

        if ((attr & 64) != 0)
        {

            if (M != 0)
            {

                have_5522A = true;
            }
            else if (K != 0)
            {
                have_5752A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 64;
            }
        }


        // ** 400.00 V

        if ((attr & 128) != 0)
        {

            if (K != 0)
            {

                have_5752A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 128;
            }
        }




        // ** 1000.0 V

        if ((attr & 256) != 0)
        {

            if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 256;
            }
        }


        if (revAttr != 0)         // can't remap it
        {
            if ((revAttr & 16) != 0)
            {
                errp(5988);
            }

            if ((revAttr & 32) != 0)
            {
                errp(5989);
            }

            if ((revAttr & 64) != 0)
            {
                errp(5990);
            }

            if ((revAttr & 128) != 0)
            {
                errp(5991);
            }

            if ((revAttr & 256) != 0)
            {
                errp(5992);
            }

            result = 0;
        }
        else
        {
            // Example: attr 16|64 with only M available sets have_5522A for both bits, so 171 is
            // added with attr 0x02.
            if (have_5500A)
            {
                attr = 0x01;
            }
            else if (have_5522A)
            {
                attr = 0x02;
            }
            else if (have_5752A)
            {
                attr = 0x04;
            }
            else if (have_5730A)
            {
                attr = 0x08;
            }

            if (addpri(gpct, 171, attr) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
        }

        return result;


    }//// ckreq_Remap53181input2




    // **  Used before any selector box type screens

    internal static int ckreq_rtn(int rtn, int ecode)
    {
        // Single exit helper for the ckreq routines: it releases alias state through free_alias,
        // reports ecode only when it is nonzero, and returns rtn unchanged. A caller can therefore
        // write return ckreq_rtn(0, code).
        MCLogger.Log("ckreq_rtn()", LogVerbosity.Debug);


        free_alias();

        if (ecode != 0)
        {

            errp(ecode);
        }



        return rtn;
    }////ckreq_rtn


    // **
    // **  REMAP 55xx down to lower-grade
    // **  input C: RT mapping
    // **


    internal static unsafe int ckreq_RemapPM6690inputC(pct* gpct, int index)
    {
        // Uses the same scheme for fixed device 182 with levels 1, 2, 8 (L, K, H) and request bits
        // 16 to 128. Bit 256 is never examined here. A successful remap writes attr 0x01, 0x02 or
        // 0x08 to match the winning level.
        MCLogger.Log("ckreq_RemapPM6690inputC()", LogVerbosity.Debug);


        int result = 0;

        ushort revAttr = 0;

        ushort attr = *(ushort*)((byte*)gpct + 2 + index * 54 + 4);

        bool have_5500A = false;
        bool have_5522A = false;
        bool have_5730A = false;

        int L = 0;
        int H = 0;
        int K = 0;



        L = havepri(182, 1);
        K = havepri(182, 2);
        H = havepri(182, 8);


        // ** cannot remap it
        if ((attr & 16) != 0)
        {
            // Here bit 16 is rejected together with either bit 64 or bit 128, with error 3998.
            if ((attr & 64) != 0 ||
            (attr & 128) != 0)
            {
                result = errp(3998);
                return result;
            }
        }


        have_5500A = false;
        have_5522A = false;
        have_5730A = false;



        revAttr = 0;




        // ** 2.0000 OHM

        if ((attr & 16) != 0)
        {

            // Coverage per bit: 16 only by L; 32 by L, K or H; 64 by K or H; 128 only by H.
            if (L != 0)
            {
                have_5500A = true;
            }
            else
            {
                revAttr |= 16;
            }
        }


        // ** 20.000 OHM

        if ((attr & 32) != 0)
        {

            if (L != 0)
            {
                have_5500A = true;
            }
            else if (K != 0)
            {
                have_5522A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 32;
            }
        }



        // ** 200.00 OHM

        if ((attr & 64) != 0)
        {

            if (K != 0)
            {

                have_5522A = true;
            }
            else if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 64;
            }
        }


        // ** 2000.0 OHM

        if ((attr & 128) != 0)
        {

            if (H != 0)
            {
                have_5730A = true;
            }
            else
            {
                revAttr |= 128;
            }
        }




        if (revAttr != 0)         // can't remap it
        {
            if ((revAttr & 16) != 0)
            {
                errp(7827);
            }

            if ((revAttr & 32) != 0)
            {
                errp(7828);
            }

            if ((revAttr & 64) != 0)
            {
                errp(7829);
            }

            if ((revAttr & 128) != 0)
            {
                errp(7830);
            }


            result = 0;
        }
        else
        {
            // Example: attr 32|64 with L unavailable and K available sets only have_5522A, so 182
            // is added with attr 0x02.
            if (have_5500A)
            {
                attr = 0x01;
            }
            else if (have_5522A)
            {
                attr = 0x02;
            }
            else if (have_5730A)
            {
                attr = 0x08;
            }

            if (addpri(gpct, 182, attr) == 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
        }

        return result;
    }////ckreq_RemapPM6690inputC


    // **
    // **  Parses any command line arguments (-a, -u, etc.) and assigns them to global vars.
    // ** 

    internal static void cmd(string cmd_line)
    {
        // Splits the line with StringHelper.ParseText and runs a two-state loop: a switch token
        // sets one nextIs flag, and the next token is consumed as its value whatever it contains.
        // Results go into Metcal.Cmd and bvcu; nothing is returned. A blank line or an empty token
        // list returns before any state changes, including the PXE rule at the end.
        int i;

        List<string> args = null;

        string arg = null;
        string username = null;

        bool nextIsAssetArg = false;

        bool nextIsUrlArg = false;
        bool nextIsDownloadUrlArg = false;
        bool nextIsHashArg = false;

        bool nextIsFacilityUIDArg = false;

        bool nextIsUserArg = false;
        bool nextIsPasswordArg = false;

        bool nextIsWorkOrderArg = false;

        bool nextIsPxeArg = false;

        bool nextIsLocaleArg = false;
        bool nextIsTypeProcedureUIDArg = false;

        string runUID = string.Empty;


        MCLogger.Log("cmd()", LogVerbosity.Debug);

        MCLogger.Log(string.Format(" cmd_line length: {0}", cmd_line == null ? 0 : cmd_line.Length), LogVerbosity.Info);


        if (string.IsNullOrWhiteSpace(cmd_line))
        {
            return;
        }


        // **  Loop over the command line parameters

        args = StringHelper.ParseText(cmd_line);

        if (args.Count == 0)
        {
            return;
        }

        // The value branches are tested before switch matching. So "-a -u bob" stores "-u" as the
        // asset when MetConnect is in use, and "bob" is logged as unrecognised. A switch given as
        // the last token leaves its flag set and has no effect.
        for (i = 0; i < args.Count; i++)
        {
            // **  See if we got the switch we were expecting for this iteration of the loop
            if (nextIsAssetArg == true)
            {
                // -a, -u, -p, -d and -h are honoured only when useMetConnect is true. -l, -locale
                // and -fuid need useMetTeam, and -x and -w are always stored.
                if (useMetConnect() == true)
                {
                    Metcal.Cmd.Asset = Uri.UnescapeDataString(args[i]);
                    MCLogger.Log(string.Format("-a: {0}", Metcal.Cmd.Asset), LogVerbosity.Info);
                }
                else
                {
                    MCLogger.Log("-a command line argument ignored", LogVerbosity.Info);
                }

                nextIsAssetArg = false;
            }
            else if (nextIsUrlArg == true)
            {
                // The -l value is accepted only if it contains "auth=" in any case. It is stored
                // as Credentials and masked in the log.
                if (useMetTeam() == true && args[i].ToLower().Contains("auth="))
                {
                    Metcal.Cmd.Credentials = Uri.UnescapeDataString(args[i]);
                    MCLogger.Log("-l: ********", LogVerbosity.Info);
                }
                else
                {
                    MCLogger.Log("-l command line argument ignored or invalid", LogVerbosity.Info);
                }

                nextIsUrlArg = false;
            }
            else if (nextIsPxeArg == true)
            {
                Metcal.Cmd.Pxe = Uri.UnescapeDataString(args[i]);

                MCLogger.Log(string.Format("-x: {0}", Metcal.Cmd.Pxe), LogVerbosity.Info);
                nextIsPxeArg = false;
            }
            else if (nextIsWorkOrderArg == true)
            {
                Metcal.Cmd.WorkOrder = Uri.UnescapeDataString(args[i]);

                MCLogger.Log(string.Format("-w: {0}", Metcal.Cmd.WorkOrder), LogVerbosity.Info);
                nextIsWorkOrderArg = false;
            }
            else if (nextIsTypeProcedureUIDArg == true)
            {
                // The meaning of -puid depends on the mode. Under MetTeam the value becomes
                // TypeProcedureDefaultUID with no format check. Otherwise it must parse as a GUID
                // to become GroupRunUID, or it is ignored.
                if (useMetTeam() == true)
                {
                    Metcal.Cmd.TypeProcedureDefaultUID = Uri.UnescapeDataString(args[i]);

                    MCLogger.Log(string.Format("-puid: {0}", Metcal.Cmd.TypeProcedureDefaultUID), LogVerbosity.Info);
                }
                else
                {
                    runUID = Uri.UnescapeDataString(args[i]);

                    Guid guid = new Guid();

                    if (Guid.TryParse(runUID, out guid) == true)
                    {
                        Metcal.Cmd.GroupRunUID = runUID;

                        MCLogger.Log(string.Format("-puid: {0}", Metcal.Cmd.GroupRunUID), LogVerbosity.Info);
                    }
                    else
                    {
                        MCLogger.Log("Value passed for -puid command line argument is not a valid GUID - ignoring value", LogVerbosity.Info);
                    }
                }

                nextIsTypeProcedureUIDArg = false;
            }
            else if (nextIsLocaleArg == true)
            {
                if (useMetTeam() == true)
                {
                    Metcal.Cmd.Locale = Uri.UnescapeDataString(args[i]);

                    MCLogger.Log(string.Format("-locale: {0}", Metcal.Cmd.Locale), LogVerbosity.Info);
                }
                else
                {
                    MCLogger.Log("-locale command line argument ignored", LogVerbosity.Info);
                }

                nextIsLocaleArg = false;
            }
            else if (nextIsFacilityUIDArg == true)
            {
                if (useMetTeam() == true)
                {
                    Metcal.Cmd.FacilityUID = Uri.UnescapeDataString(args[i]);

                    MCLogger.Log(string.Format("-fuid: {0}", Metcal.Cmd.FacilityUID), LogVerbosity.Info);
                }
                else
                {
                    MCLogger.Log("-fuid command line argument ignored", LogVerbosity.Info);
                }

                nextIsFacilityUIDArg = false;
            }

            else if (nextIsUserArg == true)
            {
                if (useMetConnect() == true)
                {
                    // The admin check runs on the unescaped value. A rejected name leaves any
                    // earlier UserName in place.
                    username = Uri.UnescapeDataString(args[i]);


                    // **  -u Admin is not supported
                    if (username.Equals("admin", StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        MCLogger.Log(string.Format("-u: Using '{0}' is not supported", username), LogVerbosity.Error);
                    }
                    else
                    {
                        Metcal.Cmd.UserName = username;
                        MCLogger.Log(string.Format("-u: {0}", Metcal.Cmd.UserName), LogVerbosity.Info);
                    }
                }
                else
                {
                    MCLogger.Log("-u command line argument ignored", LogVerbosity.Info);
                }

                nextIsUserArg = false;
            }
            else if (nextIsPasswordArg == true)
            {
                // ** the password is only taken when a user name was given

                if (useMetConnect() == true && string.IsNullOrWhiteSpace(Metcal.Cmd.UserName) == false)
                {

                    // The password is kept only when a UserName is already set, so -u must come
                    // before -p; with "-p x -u y" the password is dropped.
                    Metcal.Cmd.Password = Uri.UnescapeDataString(args[i]);
                    MCLogger.Log("-p: ********", LogVerbosity.Info);
                }
                else
                {

                    MCLogger.Log("-p command line argument ignored", LogVerbosity.Info);
                }



                nextIsPasswordArg = false;
            }
            else if (nextIsDownloadUrlArg == true)
            {
                if (useMetConnect() == true)
                {
                    // Unlike the other values, -d is stored exactly as given, without URL
                    // unescaping, so any escapes stay in DownloadUrl.
                    Metcal.Cmd.DownloadUrl = args[i];

                    MCLogger.Log(string.Format("-d: {0}", Metcal.Cmd.DownloadUrl), LogVerbosity.Info);
                }
                else
                {
                    MCLogger.Log("-d command line argument ignored", LogVerbosity.Info);
                }

                nextIsDownloadUrlArg = false;
            }
            else if (nextIsHashArg == true)
            {
                if (useMetConnect() == true)
                {

                    Metcal.Cmd.HashValue = Uri.UnescapeDataString(args[i]);

                    MCLogger.Log(string.Format("-h: {0}", Metcal.Cmd.HashValue), LogVerbosity.Info);
                }
                else
                {

                    MCLogger.Log("-h command line argument ignored", LogVerbosity.Info);
                }

                nextIsHashArg = false;
            }
            else    // **  No parameter required, it's a switch
            {
                // Switches are matched case-insensitively through ToLower; values keep their case.
                arg = args[i].ToLower();

                switch (arg)
                {
                    case "-a":
                        nextIsAssetArg = true;
                        break;

                    // -autotest consumes no value; it sets bit value 1 in bvcu, which cmd_internal
                    // returns.
                    case "-autotest":
                        // ** autotest mode
                        bvcu = bvcu | 1u;
                        break;

                    case "-puid":
                        nextIsTypeProcedureUIDArg = true;
                        break;

                    case "-locale":
                        nextIsLocaleArg = true;
                        break;

                    case "-l":
                        nextIsUrlArg = true;
                        break;

                    case "-x":
                        nextIsPxeArg = true;
                        break;

                    case "-w":
                        nextIsWorkOrderArg = true;
                        break;

                    case "-fuid":
                        nextIsFacilityUIDArg = true;
                        break;

                    case "-u":
                        nextIsUserArg = true;
                        break;

                    case "-p":
                        nextIsPasswordArg = true;
                        break;

                    case "-d":
                        nextIsDownloadUrlArg = true;
                        break;

                    case "-h":
                        nextIsHashArg = true;
                        break;

                    default:        // **  Not a command line switch we recognize - ignore it
                        // Unknown tokens are logged and skipped without any error.
                        MCLogger.Log(string.Format("Command line argument not recognized: {0}", args[i]), LogVerbosity.Info);
                        break;
                }
            }
        }

        // **  At this point we should have processed all of the parameters passed on the command line

        // **  If user passed a -x for a PXE file, that trumps any downloadUrl/hashValue we may already have
        if (string.IsNullOrWhiteSpace(Metcal.Cmd.Pxe) == false)
        {
            // Metcal.Cmd.Pxe is read after the loop, so a non-blank value at this point clears
            // DownloadUrl and HashValue whatever order the switches came in.
            MCLogger.Log("Local PXE file was specified on the command line - ignoring download URL/hash value (if specified)", LogVerbosity.Info);
            Metcal.Cmd.DownloadUrl = string.Empty;
            Metcal.Cmd.HashValue = string.Empty;
        }

        MCLogger.Log("Finished processing command line arguments", LogVerbosity.Info);

        return;
    }



    // **
    // **  Returns the internal bit field
    // **      bit 1  set by '-autotest'
    // **  


    internal static uint cmd_internal()
    {
        // Returns bvcu, whose bit value 1 is set by -autotest.
        return bvcu;
    }////cmd_internal


    // **
    // **  Returns the trace bit field
    // **  

    internal static uint cmd_trace()
    {
        // Returns bvct as stored.
        return bvct;
    }////cmd_trace


    // ** Sets the exe emum value

    internal static void cmd_setExe(uint cmd_exe)
    {
        // Only stores the value in bvcs; the cmd_is* accessors below read Metcal.Cmd, not bvcs.
        bvcs = cmd_exe;
    }////cmd_setExe


    // ** Returns a bool if equal to the specified exe enum value

    internal static bool cmd_isEditor()
    {
        return Metcal.Cmd.IsEditor();
    }////cmd_isEditor


    // ** Returns a bool if equal to the specified exe enum value

    internal static bool cmd_isRunTime()
    {
        return Metcal.Cmd.IsRunTime();
    }////cmd_isRunTime


    // ** Returns a bool if equal to the specified exe enum value

    internal static bool cmd_isCorrect()
    {
        return Metcal.Cmd.IsCorrect();
    }////cmd_isCorrect


    // ** Returns a bool if autotest mode has been passed on the comm line

    internal static bool cmd_isTestRun()
    {

        // Reads Metcal.Cmd.TestRunMode, not the bvcu bit that -autotest sets.
        return Metcal.Cmd.TestRunMode;
    }////cmd_isTestRun

    // ##  stub out old MCAT function
    internal static uint cmd_getApp()
    {
        // Returns the constant 256 no matter what state exists.
        return 256;
    }


    // **  returns non-zero if 'qname' is in the null-terminated 'name_list'

    internal static unsafe int in_name_list(sbyte** name_list, sbyte* qname)
    {

        // Scans name_list in a line until the first null entry, so the list must end with a null
        // pointer. An empty list returns 0, and the first match stops the scan.
        int i = 0;
        int rtn = 0;

        while (name_list[i] != null)
        {

            if (eq(qname, name_list[i]))
            {
                rtn = 1;
                break;
            }

            i++;
        }


        return rtn;
    }////in_name_list


    // **
    // **  COMPLETE ENGINE operation CMP_R
    // **  always returns 1 (passed)

    internal static unsafe int cmp_r(block* blk, fsc* fsc)
    {
        // Ignores blk and fsc, logs the call and returns 1.
        MCLogger.Log("cmp_r()");


        int rtn = 1;


        return rtn;
    }////cmp_r


    // **
    // **  Legacy comm wrapper
    // **  


    internal static int comm_on_2(int portno, ICommunicationInterface serialPort)
    {
        // The open check comes first, so a port that is already open returns 1 even in demo mode.
        // In demo mode setup is skipped and 1 is returned. Otherwise a comm_setup_port failure
        // returns 0, and that routine reports the error.
        MCLogger.Log("comm_on_2()", LogVerbosity.Info);
        MCLogger.Log(string.Format("  portno: {0}", portno), LogVerbosity.Info);


        int rtn = 0;

        // **  already on
        if (comm_is_open(portno, serialPort) != 0)
        {
            rtn = 1;
            return rtn;
        }
        else if (demo_mode() == false && comm_setup_port(portno, serialPort) == 0)
        {
            // **  comm_setup_port() gives the error
            rtn = 0;
            return rtn;
        }


        rtn = 1;

        return rtn;
    }////comm_on_2


    // **
    // **  Legacy comm wrapper
    // **


    internal static unsafe int comm_conf(
    int portno,
     port* port,
    ICommunicationInterface serialPort)
    {
        // Demo mode returns 1 without touching the port. Otherwise the port is closed first, and a
        // close failure returns the value of ShowError(7793). Then baud rate, parity, data bits,
        // stop bits and handshake from port are written into serialPort.Settings. The port is not
        // reopened here.
        bool handshakeProgamatically = true;

        SerialSettings settings = null;


        MCLogger.Log("comm_conf()", LogVerbosity.Info);
        MCLogger.Log(string.Format("  portno: {0}", portno), LogVerbosity.Info);




        int rtn = 0;


        if (demo_mode() == true)
        {
            rtn = 1;
            return rtn;
        }
        else if (comm_off(portno, serialPort) == 0)
        {
            // **  Error-sp:7793 if eng close error
            rtn = ShowError(7793, portno);
            return rtn;
        }

        settings = serialPort.Settings;


        settings.BaudRate = comm_GetBaudRateIntFromPort(port);
        settings.Parity = comm_GetParityFromPort(port);
        // Data bits come from the raw byte at offset 4 of port, while the other fields go through
        // comm_Get helpers.
        settings.DataBits = *((byte*)port + 4);    // byte directly
        settings.StopBits = comm_GetStopBitsFromPort(port);

        CommunicationEnumHelper.ConfigureHandshakeSettings(settings, comm_GetHandshakeStringFromPort(port));


        // Because handshakeProgamatically is always true, this test is false only when the
        // handshake is RequestToSend and DtrEnable is already true. So DtrEnable ends true unless
        // DisableDtr is set, in which case the value from ConfigureHandshakeSettings is kept.
        if (settings.Handshake != Handshake.RequestToSend ||
            settings.DtrEnable != handshakeProgamatically)
        {
            if (MetcalConfigurationManager.Instance.DisableDtr == false)
            {
                settings.DtrEnable = true;
            }
        }




        rtn = 1;
        return rtn;
    }////comm_conf


    // **
    // **  Legacy comm wrapper
    // **  

    internal static int comm_off(int portno, ICommunicationInterface serialPort)
    {
        // Demo mode and an already-closed port both return 1, so calling this twice is harmless.
        // Only a Close that returns false gives the value of ShowError(7787).
        MCLogger.Log("comm_off()", LogVerbosity.Info);
        MCLogger.Log(string.Format("  portno: {0}", portno), LogVerbosity.Info);


        int rtn = 0;

        if (demo_mode() == false)
        {
            // **  If already off
            if (comm_is_open(portno, serialPort) == 0)
            {
                rtn = 1;
                return rtn;
            }
            else if (serialPort.Close() == false)
            {
                rtn = ShowError(7787, portno);
                return rtn;
            }
        }

        rtn = 1;

        return rtn;
    }////comm_off
}
