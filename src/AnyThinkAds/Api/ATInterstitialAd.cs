using System;
using LitJson;
using AnyThinkAds.Common;

namespace AnyThinkAds.Api

{
    /// <summary>
    /// Exactly one of these is expected per SDK initialization.
    /// </summary>
    public interface ATSDKInitListener
    {
		/**
		 * SDK 初始化成功
		 */
		void initSuccess();

		/**
		 * SDK 初始化失败
		 * 
		 * @param msg   初始化失败信息
		 */
		void initFail(String message);


    }


    public interface ATGetUserLocationListener{

		/**
		 * 用户位置回调
		 * 
		 * @param location      1 => 欧盟用户 , 2 => 非欧盟用户
		 */
		void didGetUserLocation(int location);
    }

	
}
