/*
 * Plays the native caller of the P013 assembly's callback entry points. Holders, callback records
 * and version pointers are 8-byte unmanaged blocks. Each test stores a TaskCompletionSource
 * through a holder, copies the holder into a record where the flow needs it, and calls a success
 * or error callback. It then checks the task's result or fault, releases each record and holder,
 * and frees the blocks. The extern alias lets these tests name P013's types beside those of other
 * assemblies.
 */
extern alias P013;

using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;
using CCFSCloudStorageVersion = P013::SyveTro.CCFSCloudStorageVersion;
using CloudStorageVersion = P013::ccfs.CloudStorageVersion;
using cy = P013::cy;
using dd = P013::dd;

namespace Tests.P013
{
    /// <summary>
    /// The native half is absent: each test plays the native caller, with plain memory blocks for the
    /// callback records and the native versions.
    /// </summary>
    public unsafe class CloudStorageCallbackTests
    {
        /// <summary>
        /// Reads the first 8 bytes of a block, which the tests use to see whether a handle is still
        /// stored there.
        /// </summary>
        private static long Slot(IntPtr block) => Marshal.ReadInt64(block);

        [Fact]
        public void VersionPairTaskFinishesWithOriginalThenRenamed()
        {
            IntPtr holder = Marshal.AllocHGlobal(8), record = Marshal.AllocHGlobal(8);
            IntPtr original = Marshal.AllocHGlobal(8), renamed = Marshal.AllocHGlobal(8);
            var tcs = new TaskCompletionSource<CCFSCloudStorageVersion[]>();
            // Stores the task source in the holder block.
            P013::Module1.eyb((cy*)holder, tcs);
            // The native side copies the holder into the success callback record, then invokes it.
            P013::Module1.ewp((P013::p.v.__l2.cx*)record, (cy*)holder);
            // The copy gets a handle value of its own rather than sharing the holder's.
            Assert.NotEqual(Slot(holder), Slot(record));
            // The two-version callback completes the task with an array holding the first version,
            // then the second.
            P013::Module1.fkw((P013::p.v.__l2.cx*)record, (CloudStorageVersion*)original, (CloudStorageVersion*)renamed);
            Assert.True(tcs.Task.IsCompleted);
            CCFSCloudStorageVersion[] result = tcs.Task.Result;
            Assert.Equal(2, result.Length);
            // The result objects wrap the very pointers passed to the callback.
            Assert.True(result[0].m_version == (CloudStorageVersion*)original);
            Assert.True(result[1].m_version == (CloudStorageVersion*)renamed);
            // Each copy owns one handle: both are freed and zeroed.
            P013::Module1.ews((P013::p.v.__l2.cx*)record);
            P013::Module1.eya((cy*)holder);
            Assert.Equal(0L, Slot(record));
            Assert.Equal(0L, Slot(holder));
            // The blocks are freed only after every record and holder stored in them has been
            // released.
            foreach (IntPtr p in new[] { holder, record, original, renamed }) Marshal.FreeHGlobal(p);
        }

        [Fact]
        public void ErrorCallbacksFaultTheTaskWithTheAdaptedError()
        {
            IntPtr pairRecord = Marshal.AllocHGlobal(8), singleRecord = Marshal.AllocHGlobal(8);
            var pair = new TaskCompletionSource<CCFSCloudStorageVersion[]>();
            var single = new TaskCompletionSource<CCFSCloudStorageVersion>();
            P013::Module1.eyb((cy*)pairRecord, pair);
            P013::Module1.exv((dd*)singleRecord, single);
            // The error value starts zeroed and gets its first int set, and the test expects that
            // int back as the exception's ErrorCode.
            P013::std.error_code error = default;
            *(int*)&error = 7;
            // An error callback can be given a holder-initialized block directly, with no copy
            // step in between.
            P013::Module1.flc((P013::p.w.__l2.db*)pairRecord, &error);
            error = default;
            *(int*)&error = 12;
            P013::Module1.flk((P013::p.u.__l2.dg*)singleRecord, &error);
            Assert.True(pair.Task.IsFaulted);
            Assert.True(single.Task.IsFaulted);
            // Each task's fault wraps an ExternalException carrying the code that was passed.
            Assert.Equal(7, Assert.IsType<ExternalException>(pair.Task.Exception.InnerException).ErrorCode);
            Assert.Equal(12, Assert.IsType<ExternalException>(single.Task.Exception.InnerException).ErrorCode);
            P013::Module1.exa((P013::p.w.__l2.db*)pairRecord);
            P013::Module1.exo((P013::p.u.__l2.dg*)singleRecord);
            Marshal.FreeHGlobal(pairRecord);
            Marshal.FreeHGlobal(singleRecord);
        }

        [Fact]
        public void SingleVersionTaskFinishesWithTheResolvedVersion()
        {
            IntPtr holder = Marshal.AllocHGlobal(8), record = Marshal.AllocHGlobal(8), version = Marshal.AllocHGlobal(8);
            var tcs = new TaskCompletionSource<CCFSCloudStorageVersion>();
            P013::Module1.exv((dd*)holder, tcs);
            // Same copy step as the pair flow, for a single version.
            P013::Module1.exd((P013::p.q.__l2.dc*)record, (dd*)holder);
            P013::Module1.fle((P013::p.q.__l2.dc*)record, (CloudStorageVersion*)version);
            // The single-version task's result wraps the pointer given to the callback.
            Assert.True(tcs.Task.Result.m_version == (CloudStorageVersion*)version);
            P013::Module1.exg((P013::p.q.__l2.dc*)record);
            P013::Module1.exu((dd*)holder);
            // A freed slot holds no handle any more: a second release fails instead of freeing another.
            Assert.Equal(0L, Slot(holder));
            Assert.ThrowsAny<InvalidOperationException>(() => P013::Module1.exu((dd*)holder));
            foreach (IntPtr p in new[] { holder, record, version }) Marshal.FreeHGlobal(p);
        }
    }
}
